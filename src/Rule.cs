/*
 * A window that shows the rules in a multiline text box created when the form loads. The text
 * covers the one-block-per-turn rule, the mouse's eight-way step with its diagonal restriction,
 * and the two ways the game ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nezumitori {
    public partial class Rule : Form {
        private TextBox text;

        public Rule() {
            InitializeComponent();
        }

        private void Rule_Load(object sender, EventArgs e) {
            text = new TextBox();
            text.Multiline = true;
            text.Font = new Font("MS ゴシック",9);
            text.SetBounds(10, 10, 450, 240);
            text.Text =
@"＝＝＝＝＝＝＝＝＝ネズミ獲り　ルール＝＝＝＝＝＝＝＝＝
ネズミ（赤い枡）を捕まえるゲームです。
プレイヤーは1ターンにつき1つブロックを置くことができます。
ネズミは1ターンにつき8方向へ1歩進むことができます。
ただしブロックのある枡に移動することはできません。
また斜めに移動するときはその方向の縦と横両方にブロックがあってはいけません。

移動できない例）

＿■＿　＿■○
＿○■⇒＿＿■

ネズミの四方が囲まれて一歩も動けなくなればプレイヤーの勝ち。
ネズミが端までたどり着けばネズミの勝ちです。
";
            Controls.Add(text);
        }
    }
}
