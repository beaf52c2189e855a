/*
 * Drives a real Form1 window: tests find Masu cells by their x and y and read each cell's colour
 * from its image. They click cells and buttons, then check the board colours and the rules window.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Nezumitori {
    public class WindowTests {
        /// <summary>
        /// Samples pixel (15,15) of the cell's bitmap; Single throws unless exactly one Masu has
        /// these coordinates.
        /// </summary>
        static int color(Form1 form, int x, int y) {
            Masu m = form.Controls.OfType<Masu>().Single(s => s.x == x && s.y == y);
            return ((Bitmap)m.Image).GetPixel(15, 15).ToArgb();
        }

        [Fact]
        public void click_places_a_block_and_new_game_clears_the_board() {
            using (Form1 form = new Form1()) {
                form.Show();
                form.Refresh();
                Assert.Equal(19 * 19, form.Controls.OfType<Masu>().Count());
                // Red marks the mouse at the centre, dark grey a block and yellow an empty cell.
                Assert.Equal(Color.Red.ToArgb(), color(form, 9, 9));

                // The click handler is called directly, passing null as the event args.
                form.click(form.Controls.OfType<Masu>().Single(s => s.x == 0 && s.y == 0), null);
                Assert.Equal(Color.FromArgb(64, 64, 64).ToArgb(), color(form, 0, 0));

                form.Controls.OfType<Button>().Single(b => b.Text == "new game").PerformClick();
                foreach (Masu m in form.Controls.OfType<Masu>()) {
                    Assert.Equal(m.x == 9 && m.y == 9 ? Color.Red.ToArgb() : Color.Yellow.ToArgb(), color(form, m.x, m.y));
                }
            }
        }

        [Fact]
        public void rule_button_opens_the_rules() {
            using (Form1 form = new Form1()) {
                form.Show();
                form.Controls.OfType<Button>().Single(b => b.Text == "ルール").PerformClick();
                // Single fails unless the button opened exactly one Rule form.
                Rule rule = Application.OpenForms.OfType<Rule>().Single();
                Assert.Contains("ネズミが端までたどり着けばネズミの勝ちです。", rule.Controls.OfType<TextBox>().Single().Text);
                // The using block disposes only Form1, so the rules form is closed here.
                rule.Close();
            }
        }
    }
}
