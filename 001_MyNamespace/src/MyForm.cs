/*
 * Opens one window titled Hello Form as the program's entry point.
 */
namespace MyNamespace
{
    using System.Windows.Forms;

    public class MyForm : Form
    {
        public MyForm()
        {
            this.Text = "Hello Form";
        }

        public static void Main()
        {
            // Blocks until the form closes, then Main returns.
            Application.Run(new MyForm());
        }
    }
}
