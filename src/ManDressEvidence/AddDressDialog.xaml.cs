/*
 * Collects a name and a size for a new Dress in a modal window, keeps the size slider and its text
 * box showing the same number, and hands the result back through DressProp.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ManDressEvidence
{
    /// <summary>
    /// Interaction logic for AddDressDialog.xaml
    /// </summary>
    public partial class AddDressDialog : Window
    {
        /// <summary>
        /// Set only by a successful OK; after Cancel or closing the window it stays null, so read
        /// it only when ShowDialog returned true.
        /// </summary>
        public Dress DressProp { get; set; }

        public AddDressDialog()
        {
            InitializeComponent();
        }

        private void SizeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            SizeText.Text = SizeSlider.Value.ToString();
        }

        private void SizeText_LostFocus(object sender, RoutedEventArgs e)
        {
            UInt32 size;
            // Text that is not an unsigned whole number is ignored and the slider keeps its old
            // value; a parsed number is still held to the slider's own range.
            if (UInt32.TryParse(SizeText.Text, out size))
            {
                SizeSlider.Value = size;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            base.DialogResult = false;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // An empty name leaves the dialog open with no result; setting DialogResult to true is
            // what closes it.
            if (NameBox.Text != "")
            {
                DressProp = new Dress();
                DressProp.Name = NameBox.Text;
                // The cast truncates the slider's double, so 12.9 becomes 12.
                DressProp.Size = (UInt32)SizeSlider.Value;
                base.DialogResult = true;
            }
        }
    }
}
