/*
 * Main window: it builds a 19-by-19 grid of Masu picture boxes and turns a click on one into a
 * Game.play call, which places the player's block and makes the mouse's reply. It then repaints
 * each cell's image from the Game board. gameover blocks further clicks after a catch or escape
 * until new game starts a fresh Game on the same cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nezumitori {
    public partial class Form1 : Form {
        //盤面
        Masu[] board;
        Game game;

        //ゲーム終了判定
        bool gameover;

        public Form1() {
            InitializeComponent();
        }

        public void click(object sender, MouseEventArgs e) {
            if (gameover) return;//終了
            //なにかの枡を押したら
            Masu m = (Masu)sender;

            // play returns INVALID_MOVE for an occupied cell; in that case nothing changes and
            // only the repaint below runs.
            Game.GAMESTATE state = game.play(m.x, m.y);

            if (state == Game.GAMESTATE.MOUSE_CATCH) {
                MessageBox.Show("Catch mouse! " + game.turn + " turn");
                gameover = true;
            } else if (state == Game.GAMESTATE.MOUSE_ESCAPE) {
                MessageBox.Show("Mouse escape. " + game.turn + "turn");
                gameover = true;
            }

            Refresh();
        }

        private void Form1_Load(object sender, EventArgs e) {
            gameover = false;
            game = new Game();

            board = new Masu[Game.FIELD_SIZE * Game.FIELD_SIZE];

            for (int i = 0; i < Game.FIELD_SIZE; i++) {
                for (int j = 0; j < Game.FIELD_SIZE; j++) {
                    // Cell (i,j) is stored at index i*FIELD_SIZE+j, the same lookup Form1_Paint
                    // uses. The 32-pixel pitch leaves a 2-pixel gap between cells, and the
                    // 100-pixel offset keeps the grid to the right of the buttons.
                    board[i * Game.FIELD_SIZE + j] = new Masu(i, j);
                    board[i * Game.FIELD_SIZE + j].Size = new Size(30, 30);
                    board[i * Game.FIELD_SIZE + j].Location = new Point(32 * i + 100, 32 * j + 10);
                    board[i * Game.FIELD_SIZE + j].MouseClick += new MouseEventHandler(click);
                }
            }

            Controls.AddRange(board);
            ResumeLayout(false);
        }

        private void Form1_Paint(object sender, PaintEventArgs e) {
            for (int i = 0; i < Game.FIELD_SIZE; i++) {
                for (int j = 0; j < Game.FIELD_SIZE; j++) {
                    // Only images are set here; the Refresh after each move runs this so the cells
                    // mirror game.board.
                    switch (game.board[i][j]) {
                        case Game.STATE.EMPTY:
                            board[i * Game.FIELD_SIZE + j].Image = Nezumitori.Properties.Resources.黄色;
                            break;
                        case Game.STATE.BLOCK:
                            board[i * Game.FIELD_SIZE + j].Image = Nezumitori.Properties.Resources.ブロック;
                            break;
                        case Game.STATE.MOUSE:
                            board[i * Game.FIELD_SIZE + j].Image = Nezumitori.Properties.Resources.ネズミ;
                            break;
                    }
                }
            }
        }

        private void newGame_Click(object sender, EventArgs e) {
            gameover = false;
            // The Masu controls are kept and only the Game is replaced; the repaint resets their
            // images.
            game = new Game();
            Refresh();
        }

        private void button1_Click(object sender, EventArgs e) {
            Rule rule = new Rule();
            rule.Show();
        }
    }
}
