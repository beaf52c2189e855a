/*
 * Statistics for one search-tree node: wins, visits and child positions, plus a static playout
 * total shared by all nodes. ucb adds an exploration term to the win rate, and a fresh node's
 * near-zero count makes that term very large.
 */
using System;
using System.Collections.Generic;

namespace Nezumitori {
    class UCT {
        public double win;
        public double count;
        public static double all_count;
        public List<Game> nexts;

        public UCT() {
            win = 0;
            count = 0.0000001;
            nexts = new List<Game>();
        }

        public UCT(double w) {
            win = w;
            count = 1;
            all_count++;
            nexts = new List<Game>();
        }

        public static void init() {
            all_count = 0;
        }

        public double ucb() {
            return win / count + Math.Sqrt(2 * Math.Log(all_count) / count);
        }

    }
}
