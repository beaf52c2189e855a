/*
 * Exercises the game through its public fields and static AI calls: each test builds a Game and
 * sets board, mouse and turn directly to make a position. It then calls play, AI.min_path or
 * AI.think and checks the returned GAMESTATE, the board cells and the mouse point against a new
 * game that puts the mouse at (9,9).
 */
using System;
using System.Drawing;
using Xunit;

namespace Nezumitori {
    // One class, so the searches that touch the static UCT.all_count never run side by side.
    public class GameTests {
        /// <summary>
        /// Blocks every cell whose Chebyshev distance from (9,9) is exactly r, a square outline: r
        /// = 1 gives the 8 neighbours, r = 2 the 16 cells of a 5 by 5 border.
        /// </summary>
        static Game ring(int r) {
            Game game = new Game();
            for (int i = -r; i <= r; i++) {
                for (int j = -r; j <= r; j++) {
                    if (Math.Max(Math.Abs(i), Math.Abs(j)) == r) game.board[9 + i][9 + j] = Game.STATE.BLOCK;
                }
            }
            return game;
        }

        [Fact]
        public void play_places_a_block_then_the_mouse_steps() {
            Game game = new Game();
            Assert.Equal(Game.GAMESTATE.VALID_MOVE, game.play(3, 3));
            Assert.Equal(Game.STATE.BLOCK, game.board[3][3]);
            Assert.Equal(1, game.turn);
            Point mouse = game.mouse;
            // A step moves one cell in any of the eight directions, so the new point sits at
            // Chebyshev distance 1 from the start.
            Assert.Equal(1, Math.Max(Math.Abs(mouse.X - 9), Math.Abs(mouse.Y - 9)));
            Assert.Equal(Game.STATE.MOUSE, game.board[mouse.X][mouse.Y]);
            Assert.Equal(Game.STATE.EMPTY, game.board[9][9]);

            // Both rejected moves, on a block and on the mouse, must leave turn and mouse
            // unchanged.
            Assert.Equal(Game.GAMESTATE.INVALID_MOVE, game.play(3, 3));
            Assert.Equal(Game.GAMESTATE.INVALID_MOVE, game.play(mouse.X, mouse.Y));
            Assert.Equal(1, game.turn);
            Assert.Equal(mouse, game.mouse);
        }

        [Fact]
        public void blocking_the_fourth_side_catches_the_mouse() {
            Game game = new Game();
            // Only the four orthogonal neighbours of (9,9) are closed; the diagonals stay open,
            // yet a catch is expected.
            game.board[10][9] = game.board[8][9] = game.board[9][10] = Game.STATE.BLOCK;
            Assert.Equal(Game.GAMESTATE.MOUSE_CATCH, game.play(9, 8));
        }

        [Fact]
        public void tree_search_takes_an_open_step_to_the_edge_and_not_a_dead_end() {
            Game game = new Game();
            game.board[9][9] = Game.STATE.EMPTY;
            game.board[1][9] = Game.STATE.MOUSE;
            game.mouse = new Point(1, 9);
            game.turn = 5;
            // Blocking the vacated centre makes play answer from (1,9), where (0,9) on the edge is
            // one step away.
            Assert.Equal(Game.GAMESTATE.MOUSE_ESCAPE, game.play(9, 9));
            Assert.Equal(new Point(0, 9), game.mouse);

            // Steps left: (10,9), (10,10) and (10,8), a dead end once (10,7) is blocked.
            game = new Game();
            game.turn = 5;
            foreach (Point p in new[] { new Point(8, 8), new Point(8, 9), new Point(8, 10), new Point(9, 8), new Point(9, 10), new Point(11, 8) }) {
                game.board[p.X][p.Y] = Game.STATE.BLOCK;
            }
            Assert.Equal(Game.GAMESTATE.VALID_MOVE, game.play(10, 7));
            Assert.NotEqual(new Point(10, 8), game.mouse);
        }

        [Fact]
        public void min_path_counts_steps_to_the_edge_or_100() {
            // From (9,9) the nearest edge index is 0, nine steps away; a walled-in mouse yields
            // 100 instead.
            Assert.Equal(9, AI.min_path(new Game()));
            Assert.Equal(100, AI.min_path(ring(2)));

            // Rule window's example: the diagonal between two blocks is closed.
            Game game = ring(1);
            // Opening the corner (10,10) leaves only a diagonal gap between the blocks at (10,9)
            // and (9,10).
            game.board[10][10] = Game.STATE.EMPTY;
            Assert.Equal(100, AI.min_path(game));
        }

        [Fact]
        public void each_tree_search_counts_only_its_own_visits() {
            Game game = new Game();
            game.turn = 6;
            for (int k = 0; k < 2; k++) {
                // all_count is static, so the second run would read 4016 instead of 2008 if counts
                // carried over from the first search.
                AI.think(game);
                // 8 root moves and 2000 simulations at turn 6.
                Assert.Equal(8 + 2000, UCT.all_count);
            }
        }
    }
}
