/*
 * Holds the game state: a 19-by-19 board of EMPTY, BLOCK and MOUSE cells indexed board[x][y], the
 * mouse position, the turn count and whose move it is. play handles the player's click and then
 * asks AI.think for the mouse's reply. stonePlay and mousePlay make single moves for AI's
 * searches, and the copy constructor gives those searches their own boards. The mouse wins on
 * reaching any border cell and loses when all four orthogonal neighbours are blocks.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Nezumitori {
    class Game {
        public const int FIELD_SIZE = 19;

        public int turn;
        public enum TURN { PLAYER, MOUSE }
        public TURN player;

        public enum STATE {EMPTY,BLOCK,MOUSE}
        public STATE[][] board;

        public Point mouse;

        public enum GAMESTATE {INVALID_MOVE,VALID_MOVE,MOUSE_CATCH,MOUSE_ESCAPE}

        public Game() {
            player = TURN.PLAYER;
            board = new STATE[FIELD_SIZE][];

            for (int i = 0; i < FIELD_SIZE; i++) {
                board[i]=new STATE[FIELD_SIZE];
                for (int j = 0; j < FIELD_SIZE; j++) {
                    board[i][j] = STATE.EMPTY;
                }
            }

            // The mouse starts at the centre cell, 9 on each axis.
            board[9][9]=STATE.MOUSE;

            mouse.X = 9;
            mouse.Y = 9;
        }

        //ゲーム終了判定
        public bool gameOver() {
            // The border test comes first because the neighbour reads below would run outside the
            // array at the edge.
            if (mouse.X == 0 || mouse.X == FIELD_SIZE - 1 || mouse.Y == 0 || mouse.Y == FIELD_SIZE - 1) {
                return true;
            }
            // Diagonals need no check, because validMove allows a diagonal step only beside an
            // empty orthogonal cell, so four blocked sides leave no move.
            if (board[mouse.X + 1][mouse.Y] == STATE.BLOCK
                   && board[mouse.X - 1][mouse.Y] == STATE.BLOCK
                   && board[mouse.X][mouse.Y + 1] == STATE.BLOCK
                   && board[mouse.X][mouse.Y - 1] == STATE.BLOCK) {
                
                return true;
            }

            return false;
        }

        public Game(Game g) {
            turn = g.turn;

            // New row arrays are made so that moves on the copy do not touch the original's board.
            board = new STATE[FIELD_SIZE][];

            for(int i=0;i<FIELD_SIZE;i++){
                board[i]=new STATE[FIELD_SIZE];
                for (int j = 0; j < FIELD_SIZE; j++) {
                    board[i][j]=g.board[i][j];
                }
            }
            board[g.mouse.X][g.mouse.Y] = STATE.MOUSE;
            

            mouse.X = g.mouse.X;
            mouse.Y = g.mouse.Y;
        }

        public GAMESTATE mousePlay(Point p) {
            // p is an offset from validMove added to the current position; the old cell is cleared
            // first so only one MOUSE cell remains.
            board[mouse.X][mouse.Y] = STATE.EMPTY;
            mouse.X += p.X;
            mouse.Y += p.Y;

            board[mouse.X][mouse.Y] = STATE.MOUSE;

            player = TURN.PLAYER;

            //ネズミの勝利
            if (mouse.X == 0 || mouse.X == FIELD_SIZE - 1 || mouse.Y == 0 || mouse.Y == FIELD_SIZE - 1) {
                return GAMESTATE.MOUSE_ESCAPE;
            }

            return GAMESTATE.VALID_MOVE;
        }

        public GAMESTATE stonePlay(int x, int y) {
            //ネズミの負け　予想している移動先等に石を置いて固める
            if (x < 0 || x > FIELD_SIZE - 1 || y < 0 || y > FIELD_SIZE - 1) {
                return GAMESTATE.INVALID_MOVE;
            }

           
            //マウスの勝利
            if (mouse.X == 0 || mouse.X == FIELD_SIZE - 1 || mouse.Y == 0 || mouse.Y == FIELD_SIZE - 1) {
                return GAMESTATE.MOUSE_ESCAPE;
            }

            // The mouse's own cell is not EMPTY, so a stone can never land on it.
            if (board[x][y] != STATE.EMPTY) {
                return GAMESTATE.INVALID_MOVE;
            }


            // turn counts stones placed, not mouse steps.
            turn++;
            player = TURN.MOUSE;

            board[x][y] = STATE.BLOCK;
            
            //プレイヤーの勝利
            if (board[mouse.X + 1][mouse.Y] == STATE.BLOCK
                   && board[mouse.X - 1][mouse.Y] == STATE.BLOCK
                   && board[mouse.X][mouse.Y + 1] == STATE.BLOCK
                   && board[mouse.X][mouse.Y - 1] == STATE.BLOCK) {
                return GAMESTATE.MOUSE_CATCH;
            }

            return GAMESTATE.VALID_MOVE;
        }

        public GAMESTATE play(int x, int y) {
            // Occupied cells are refused before anything changes, so an invalid click costs no
            // turn.
            if(board[x][y]!=STATE.EMPTY){
                return GAMESTATE.INVALID_MOVE;
            }

            //マウスの勝利
            if (mouse.X == 0 || mouse.X == FIELD_SIZE - 1 || mouse.Y == 0 || mouse.Y == FIELD_SIZE - 1) {
                return GAMESTATE.MOUSE_ESCAPE;
            }

            turn++;
            board[x][y] = STATE.BLOCK;

            //プレイヤーの勝利
            if(board[mouse.X+1][mouse.Y]==STATE.BLOCK
                   && board[mouse.X-1][mouse.Y]==STATE.BLOCK
                   && board[mouse.X][mouse.Y+1]==STATE.BLOCK
                   && board[mouse.X][mouse.Y-1]==STATE.BLOCK){
                return GAMESTATE.MOUSE_CATCH;
            }

            // Unless the stone caught the mouse, the mouse answers at once, so one click plays a
            // full round.
            Point p= AI.think(this);

            return mousePlay(p);
        }
    }
}
