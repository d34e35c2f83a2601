/*
 * Starts the app by running Form_Main's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace AutoNLFormatter {
  static class Program {
    [STAThread]
    static void Main() {
      Application.Run(new Form_Main());
    }
  }
}
