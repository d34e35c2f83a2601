/*
 * Edits the worker count of a caller-owned Settings object: the constructor loads it into the
 * spinner, and only the OK click writes it back.
 */
using System;
using System.Windows.Forms;

namespace AutoNLFormatter {
  public partial class Form_Config : Form {

    private Settings m_Settings;

    public Form_Config(Settings settings) {
      InitializeComponent();

      m_Settings = settings;
      numericUpDown_Threads.Value = m_Settings.Threads;
    }

    // OK（キャンセル時は設定を変更しない）
    private void button_OK_Click(object sender, EventArgs e) {
      m_Settings.Threads = (int)numericUpDown_Threads.Value;
    }
  }
}
