/*
 * A PictureBox that remembers its grid cell, so the shared click handler can tell which cell was
 * pressed.
 */
using System.Windows.Forms;

namespace Nezumitori {
    class Masu:PictureBox {
        //自分がどこの場所にいるか
        private int m_x, m_y;
        public int x { get { return m_x; } }
        public int y { get { return m_y; } }

        public Masu(int X, int Y) {
            m_x = X;
            m_y = Y;
        }
    }
}
