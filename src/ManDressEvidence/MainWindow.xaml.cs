/*
 * Keeps the costume list in an observable collection bound to the Data control, so additions and
 * clears appear without a manual refresh. Open and Save pass the list through files of name;size
 * lines, and Add goes through AddDressDialog. The modified flag marks unsaved additions and blocks
 * Exit until a save clears it, and the count label is set by hand wherever the list changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Microsoft.Win32;

namespace ManDressEvidence
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private ObservableCollection<Dress> dresses = new ObservableCollection<Dress>();
        /// <summary>
        /// Set only by adding a dress; New and a finished save clear it, and loading a file leaves
        /// it as it was.
        /// </summary>
        private bool modified = false;
        public MainWindow()
        {
            InitializeComponent();
            Data.ItemsSource = dresses;
        }
        private void NewItem_Click(object sender, RoutedEventArgs e)
        {
            dresses.Clear();
            DressCountLabel.Text = "0";
            modified = false;
        }

        private void OpenItem_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == true)
            {
                try
                {
                    LoadData(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Soubor se nepodarilo otevrit: " + ex.Message);
                }
            }
        }

        private void LoadData(String filename)
        {
            using (StreamReader reader = new StreamReader(filename))
            {
                String line = reader.ReadLine();
                // Lines are appended to the current list rather than replacing it; a blank or
                // malformed line throws out of the loop, leaving the earlier lines of that file
                // already added, and OpenItem_Click shows the error.
                while (line != null)
                {
                    Dress d = Dress.parse(line);
                    dresses.Add(d);
                    DressCountLabel.Text = dresses.Count.ToString();
                    line = reader.ReadLine(); //cte dalsi radku, pokud jiz neni nic dal, readline preda null a vysee se ze smycky
                }
            }
        }

        private void SaveItem_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            if (dialog.ShowDialog() == true)
            {
                try
                {
                    SaveData(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Soubor se nepodarilo ulozit: " + ex.Message);
                }
            }
        }

        private void SaveData(String filename)
        {
            using (StreamWriter writer = new StreamWriter(filename))
            {
                foreach (Dress d in dresses)
                {
                    // Each dress is written through its ToString, giving name;size lines that
                    // LoadData reads back.
                    writer.WriteLine(d);
                }
            modified = false;
            }
        }

        private void ExitItem_Click(object sender, RoutedEventArgs e)
        {
            if (modified)
            {
                MessageBox.Show("Mate neulozena data. Nejdrive je ulozte.");
            }
            else
                Application.Current.Shutdown();
        }

        private void AddDress_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new AddDressDialog();
            if (dialog.ShowDialog() == true)
            {
                // DressProp is set whenever the dialog returns true, so d is not null here.
                Dress d = dialog.DressProp;
                dresses.Add(d);
                DressCountLabel.Text = dresses.Count.ToString();
                modified = true;
            }

        }
    }
}
