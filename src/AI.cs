/*
 * Chooses the mouse's next step for the computer side. think is the entry point: for the first
 * five turns it scores each legal step with min_path, a breadth-first count of steps to the board
 * edge, and takes a shortest one. Later it runs a UCT tree search whose UCT nodes sit in a
 * dictionary keyed by Game instances; it descends by ucb, finishes each descent with a random
 * playout, and credits the result back along the path. validMove supplies the legal steps to all
 * three methods, and one static Random drives every random choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Nezumitori {
    class AI {
        /// <summary>
        /// Created once and shared by playout and think, so repeated calls continue one random
        /// sequence instead of starting a new generator each time.
        /// </summary>
        static Random rnd=new Random();

        //直線距離
        static int distance(Point a, Point b) {
            // Counts king moves between two cells, since a diagonal step covers one unit on both
            // axes; from (9,9) to (0,3) it is max(9,6) = 9.
            return Math.Max(Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y));
        }

        /// <summary>
        /// Returns step offsets such as (1,0), not target cells; callers add them to the mouse
        /// position or pass them to mousePlay. A cell is open only when it is EMPTY, so blocks and
        /// the mouse's own marker both close it.
        /// </summary>
        static List<Point> validMove(Game game) {
            List<Point> ls = new List<Point>();

            //端にいるとき探索　実行しない
            if (game.mouse.X == 0 || game.mouse.X == Game.FIELD_SIZE - 1 || game.mouse.Y == 0 || game.mouse.Y == Game.FIELD_SIZE - 1) {
                // A mouse on the border has already escaped; returning here also keeps the
                // neighbour reads below inside the array.
                return ls;
            }

            //進める各方向の確認
            //横
            if (game.board[game.mouse.X + 1][game.mouse.Y] == Game.STATE.EMPTY) ls.Add(new Point(1, 0));
            if (game.board[game.mouse.X - 1][game.mouse.Y] == Game.STATE.EMPTY) ls.Add(new Point(-1, 0));

            //縦
            if (game.board[game.mouse.X][game.mouse.Y + 1] == Game.STATE.EMPTY) ls.Add(new Point(0, 1));
            if (game.board[game.mouse.X][game.mouse.Y - 1] == Game.STATE.EMPTY) ls.Add(new Point(0, -1));

            //右斜め
            if (game.board[game.mouse.X + 1][game.mouse.Y + 1] == Game.STATE.EMPTY) {
                // A diagonal step needs the target empty and at least one of the two orthogonal
                // cells beside it empty; with both blocked, as in the rule text's example, the
                // step is refused.
                if (game.board[game.mouse.X + 1][game.mouse.Y] == Game.STATE.EMPTY || game.board[game.mouse.X][game.mouse.Y+1]==Game.STATE.EMPTY){
                    ls.Add(new Point(1, 1));
                }
            }

            //右斜め下
            if(game.board[game.mouse.X-1][game.mouse.Y+1]==Game.STATE.EMPTY){
                if(game.board[game.mouse.X-1][game.mouse.Y]==Game.STATE.EMPTY || game.board[game.mouse.X][game.mouse.Y+1]==Game.STATE.EMPTY){
                    ls.Add(new Point(-1,1));
                }
            }

            //左斜め上
            if (game.board[game.mouse.X + 1][game.mouse.Y - 1] == Game.STATE.EMPTY) {
                if (game.board[game.mouse.X + 1][game.mouse.Y] == Game.STATE.EMPTY || game.board[game.mouse.X][game.mouse.Y - 1] == Game.STATE.EMPTY) {
                    ls.Add(new Point(1, -1));
                }
            }

            //左斜め下
            if (game.board[game.mouse.X - 1][game.mouse.Y - 1] == Game.STATE.EMPTY) {
                if (game.board[game.mouse.X - 1][game.mouse.Y] == Game.STATE.EMPTY || game.board[game.mouse.X][game.mouse.Y - 1] == Game.STATE.EMPTY) {
                    ls.Add(new Point(-1, -1));
                }
            }

            return ls;
        }

        /// <summary>
        /// Breadth-first search from gm.mouse that returns how many steps the nearest border cell
        /// takes, or 100 when no border cell is reachable; on an empty board from the centre (9,9)
        /// it returns 9.
        /// </summary>
        public static int min_path(Game gm){
            //マウスの訪問回数の記録
            KeyValuePair<Game,int>[][] state=new KeyValuePair<Game,int>[Game.FIELD_SIZE][];

            // Each non-block cell gets its own copy of gm with the mouse moved there, so validMove
            // can report the steps from that cell; -1 marks the cell unvisited. Block cells keep
            // the default entry but are never entered, because validMove offers only EMPTY
            // targets.
            for(int i=0;i<Game.FIELD_SIZE;i++){
                state[i]=new KeyValuePair<Game,int>[Game.FIELD_SIZE];
                for(int j=0;j<Game.FIELD_SIZE;j++){
                    if(gm.board[i][j]!=Game.STATE.BLOCK){
                        // The copy still marks the starting cell as MOUSE, not EMPTY, so the
                        // search never leads back into it.
                        Game gm2=new Game(gm);
                        gm2.mouse.X=i;
                        gm2.mouse.Y=j;

                        state[i][j] = new KeyValuePair<Game, int>(gm2, -1);
                    }
                }
            }

            // list holds the current frontier and add collects the next one, so every cell in list
            // has the same distance.
            List<Point> list = new List<Point>();
            List<Point> add = new List<Point>();
            //探索用
            list.Add(gm.mouse);

            //始点の値は0
            state[gm.mouse.X][gm.mouse.Y] = new KeyValuePair<Game, int>(state[gm.mouse.X][gm.mouse.Y].Key, 0);


            //幅優先探索
            while(true){
                foreach(Point p in list){
                    List<Point> ls=validMove(state[p.X][p.Y].Key);
                    foreach(Point q in ls){
                        Point n = new Point(p.X + q.X, p.Y + q.Y);
                        //脱出用
                        if(n.X==0 || n.X==Game.FIELD_SIZE-1 ||n.Y==0 || n.Y==Game.FIELD_SIZE-1){
                            // A step onto the border ends the search at once with the parent's
                            // distance plus one; because levels are expanded in order, the first
                            // such hit is a shortest path.
                            return state[p.X][p.Y].Value + 1;
                        }

                        //未探索地点の探索
                        if(state[n.X][n.Y].Value==-1){
                            // Only the first visit sets a cell's distance, so later paths of equal
                            // or greater length are ignored.
                            add.Add(n);
                            //値の更新
                            state[n.X][n.Y] = new KeyValuePair<Game, int>(state[n.X][n.Y].Key, state[p.X][p.Y].Value + 1);
                        }

                    }
                }
               
                //終了判定
                if (add.Count == 0) {
                   
                    // Nothing new was reached and no border step was found, so the mouse is shut
                    // in; in think's final score this shrinks the 0.2/min_path bonus to 0.002.
                    return 100;
                }
               
                // The next frontier is copied into list before add is cleared, because both lists
                // are reused on every level.
                list.Clear();
                foreach (Point p in add) {
                    list.Add(p);
                }
                add.Clear();
            }
        }

        //終盤の探索
        public static Game.GAMESTATE playout(Game gm){

            // Plays random turns on a copy, so the tree node passed in keeps its board; the method
            // returns MOUSE_CATCH or MOUSE_ESCAPE.
            Game gm2 = new Game(gm);

            Game.GAMESTATE state = Game.GAMESTATE.INVALID_MOVE;

            while (true) {
                if (gm2.player == Game.TURN.PLAYER) {
                    //囲まれたとき
                    int cnt = 0;

                    // This check comes before the neighbour reads, which need the mouse off the
                    // border.
                    if (gm2.mouse.X == 0 || gm2.mouse.X == Game.FIELD_SIZE - 1 || gm2.mouse.Y == 0 || gm2.mouse.Y == Game.FIELD_SIZE - 1) {
                        return Game.GAMESTATE.MOUSE_ESCAPE;
                    }

                    if (gm2.board[gm2.mouse.X + 1][gm2.mouse.Y] == Game.STATE.BLOCK) cnt++;
                    if (gm2.board[gm2.mouse.X - 1][gm2.mouse.Y] == Game.STATE.BLOCK) cnt++;
                    if (gm2.board[gm2.mouse.X][gm2.mouse.Y + 1] == Game.STATE.BLOCK) cnt++;
                    if (gm2.board[gm2.mouse.X][gm2.mouse.Y - 1] == Game.STATE.BLOCK) cnt++;

                    // Three blocked orthogonal sides already count as a catch here, a looser test
                    // than Game's four, so playouts end sooner.
                    if (cnt >= 3) {
                        return Game.GAMESTATE.MOUSE_CATCH;
                    }

                    //固有のアルゴリズムで配置 周りに固める
                    state = gm2.stonePlay(gm2.mouse.X + 4 - rnd.Next(9), gm2.mouse.Y + 4 - rnd.Next(9));

                    // The stone lands at a random offset from -4 to +4 on each axis (rnd.Next(9)=0
                    // gives +4). An off-board or occupied target returns INVALID_MOVE and leaves
                    // player unchanged, so the loop simply draws again.
                    if (state == Game.GAMESTATE.MOUSE_CATCH || state == Game.GAMESTATE.MOUSE_ESCAPE) return state;
                } else {
                    //vlidmoveを使った範囲移動(ランダム)

                    //移動範囲内にある場所の取得
                    List<Point> ls = validMove(gm2);

                    List<int> weight = new List<int>();

                    //重み付きランダム選択                   
                    for (int i = 0; i < ls.Count; i++) {
                        weight.Add(2);
                    }

                    int j = 0;

                    // Every step starts at weight 2 and each draw lowers the drawn one, so the
                    // first step drawn twice is chosen; draws 2, 0, 2 choose step 2.
                    do {
                        j = rnd.Next(ls.Count);

                        weight[j]--;
                    } while (weight[j] != 0);

                    
                    // mousePlay hands the turn back to the player; only an escape ends the loop
                    // here, since catches are detected at the top of the player's turn.
                    state = gm2.mousePlay(ls[j]);

                    if (state == Game.GAMESTATE.MOUSE_ESCAPE) {
                        break;
                    }
                    
                }
            }
            return state;
        }

        //次の一手を考える
        public static Point think(Game game){
            // These are the legal steps for the live game; the offset returned is applied by
            // Game.play through mousePlay.
            List<Point> ls = validMove(game);

            //序盤探索
            if (game.turn <= 5) {
                // list[i] is the escape distance after step ls[i], so the two lists share indices.
                List<int> list = new List<int>();

                foreach (Point p in ls) {
                    Game g = new Game(game);
                    g.mousePlay(p);
                    list.Add(min_path(g));
                }

                //脱出までの最短手数が最小のものを取る
                int min = list.Min();
                // Redrawing until a minimal index comes up picks uniformly among ties, and it ends
                // because one entry equals the minimum.
                int index = rnd.Next(ls.Count);
                
                //箇所が複数あるならその中でランダム選択
                while (list[index] > min) {
                    index = rnd.Next(ls.Count);
                }

                return ls[index];
            }else{
                //UCT AIによる思考
                List<Game> nexts = new List<Game>();
                // Game does not override equality, so nodes are looked up by reference, and
                // positions reached by different paths stay separate nodes.
                Dictionary<Game, UCT> dict = new Dictionary<Game, UCT>();
                // Resetting the shared playout total first keeps counts from an earlier search out
                // of ucb.
                UCT.init();

                //次の手の追加
                foreach (Point p in ls) {
                    Game g = new Game(game);
                    Game.GAMESTATE state = g.mousePlay(p);

                    //ゴール直前の処理
                    if (state == Game.GAMESTATE.MOUSE_ESCAPE) {
                        // A step that reaches the border wins outright, so no search is run.
                        return p;
                    }

                    nexts.Add(g);
                    // Root children start at 1 win in 1 visit. This constructor also raises the
                    // static all_count, reset by UCT.init above at each search.
                    dict.Add(g, new UCT (1.0));
                }

                double bestscore = -1;
                int index = 0;

                //ゲームの残り手数が少ないと、数がそのまま反映されるように試行回数を調整する
                int trial=0;
                // The number of iterations grows with the turn: turn 6 gives 2 × 1000, turn 10
                // gives 6000, and from turn 15 on it is capped at 10000.
                if(game.turn>=15){
                    trial=10;
                }else{
                    trial=game.turn-4;
                }
                for(int i=0;i<trial*1000;i++){
                    bestscore = -1;
                    // Ties keep the lowest index, because only a strictly larger score replaces
                    // the best.
                    for(int j=0;j<ls.Count;j++){
                        double d=dict[nexts[j]].ucb();

                        if(d>bestscore){
                            index=j;
                            bestscore=d;
                        }
                    }

                    //シミュレーション開始
                    List<Game> list =new List<Game>();
                    // Nodes where the mouse is to move follow a stone, so they are scored for the
                    // player; list gathers nodes reached by a mouse step, which are scored for the
                    // mouse.
                    List<Game> list_mouse=new List<Game>();

                    Game sim = nexts[index];

                    if(sim.player==Game.TURN.MOUSE){
                        list_mouse.Add(sim);
                    }else{
                        list.Add(sim);
                    }

                    // The search descends while the node has children, taking the child with the
                    // highest ucb each time. A fresh child's count of 0.0000001 makes its
                    // exploration term very large, so untried children are usually chosen first.
                    while (dict[sim].nexts.Count != 0) {
                        int k = 0;
                        bestscore = -1;

                        for (int j = 0; j < dict[sim].nexts.Count; j++) {
                            Game g = dict[sim].nexts[j];
                            double d = dict[g].ucb();

                            if (d > bestscore) {
                                k = j;
                                bestscore = d;
                            }
                        }

                        sim = dict[sim].nexts[k];

                        if (sim.player == Game.TURN.MOUSE) {
                            list_mouse.Add(sim);
                        } else {
                            list.Add(sim);
                        }
                    }

                    //playoutの結果による勝敗決定
                    Game.GAMESTATE state = playout(sim);

                    // On a catch, the nodes reached by a stone gain a win; otherwise the nodes
                    // reached by a mouse step do. Every node on the path gains a visit either way,
                    // so win/count is the mover's success rate.
                    if (state == Game.GAMESTATE.MOUSE_CATCH) {
                        foreach (Game g in list_mouse) {
                            dict[g].win++;
                            dict[g].count++;
                        }

                        foreach (Game g in list) {
                            dict[g].count++;
                        }
                    } else {
                        foreach (Game g in list_mouse) {
                            dict[g].count++;
                        }

                        foreach (Game g in list) {
                            dict[g].win++;
                            dict[g].count++;
                        }
                    }

                    // This is raised once per playout and is the total that ucb's log term uses.
                    UCT.all_count++;

                    //20回以上試行したら展開
                    if (dict[sim].count >= 20 && !sim.gameOver()) {

                        // A leaf becomes an inner node only after 20 visits, and only if the game
                        // there is still running.
                        if (sim.player == Game.TURN.MOUSE) {
                            // When the mouse is to move, the leaf gets one child for each legal
                            // step.
                            List<Point> nl = validMove(sim);

                            foreach (Point p in nl) {
                                Game g = new Game(sim);
                                g.mousePlay(p);
                                dict.Add(g, new UCT ());
                                dict[sim].nexts.Add(g);
                            }
                        } else {

                            // When the player is to move, the children are the empty cells in the
                            // 7×7 square centred on the mouse; off-board and occupied cells return
                            // INVALID_MOVE and are dropped.
                            for (int m = -3; m <= 3; m++) {
                                for (int n = -3; n <= 3; n++) {
                                    Game g = new Game(sim);
                                    Game.GAMESTATE s_state = g.stonePlay(g.mouse.X + m, g.mouse.Y + n);

                                    //石配置可能な場所限定でdictionaryに登録
                                    if (s_state != Game.GAMESTATE.INVALID_MOVE) {
                                        dict.Add(g, new UCT ());
                                        dict[sim].nexts.Add(g);
                                    }
                                }
                            }
                            
                        }
                    }
                }

                //探索終了しスコア集計
                //最終スコアと4方向からの最短距離の評価値と加算して、最善手を探す
                double maxscore = -1;
                index = 0;

                for (int i = 0; i < ls.Count; i++) {
                    // The final choice adds a small bonus for short escapes to the win rate; for
                    // example, 30 wins in 50 visits with min_path 4 gives 0.6 + 0.05 = 0.65.
                    double score = dict[nexts[i]].win / dict[nexts[i]].count + 0.2 / min_path(nexts[i]);
                    if (maxscore < score) {
                        maxscore = score;
                        index = i;
                    }
                }

                return ls[index];
            }
        }
    }
}
