/*
 * UI tests for Form_Main that give each test a fresh temporary folder with a data subfolder, then
 * build sample files, an optional config.xml and a chain of steps for Run. Steps from Later,
 * Click, Menu and Set succeed at once, while Answer and Config wait until a new unanswered form
 * appears. The titles of answered boxes pile up in m_Boxes across Runs, so tests clear it between
 * phases. Results are checked through the file bytes, control texts, the saved config.xml and,
 * once, a private field read by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace AutoNLFormatter.Tests {
  // Drives the real Form_Main on the X display: a timer runs the steps one by one and answers the
  // message boxes and the 設定 dialog. The current folder is a new one per test, so config.xml is too.
  public class FormMainTests : IDisposable {
    private readonly string m_Root;
    private readonly string m_DataDir;
    /// <summary>
    /// Titles of the boxes answered so far, in order; tests compare it with the expected sequence
    /// of 確認, エラー and 情報.
    /// </summary>
    private readonly List<string> m_Boxes = new List<string>();
    /// <summary>
    /// Forms already given a result, so a box that is still listed in OpenForms while it closes is
    /// not answered twice.
    /// </summary>
    private readonly HashSet<Form> m_Answered = new HashSet<Form>();
    /// <summary>
    /// Built by the field initializer, which runs before the constructor body changes the current
    /// folder.
    /// </summary>
    private Form_Main m_Form = new Form_Main();
    /// <summary>
    /// Value the 設定 dialog showed when Config answered it.
    /// </summary>
    private decimal m_ShownThreads;

    public FormMainTests() {
      // A random name keeps each test's files and config.xml apart from other tests.
      m_Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      m_DataDir = Path.Combine(m_Root, "data");
      Directory.CreateDirectory(m_DataDir);
      // Relative paths such as config.xml in the tests and in LoadConfig resolve here.
      Environment.CurrentDirectory = m_Root;
    }

    public void Dispose() {
      m_Form.Dispose();
      // Moves out of the folder before deleting it, since it is still the current directory.
      Environment.CurrentDirectory = Path.GetTempPath();
      Directory.Delete(m_Root, true);
    }

    [Fact]
    public void Start_LoadsConfigAndScansSavedFolder() {
      Data("a.c", "x");
      Data("sub/b.hpp", "x");
      // Written before Run first shows the form; the test then expects this folder, its file count
      // and Threads 2 in the dialog.
      File.WriteAllText("config.xml", "<Settings><InitDir>" + m_DataDir + "</InitDir><Threads>2</Threads></Settings>");

      Run(Menu("ToolStripMenuItem_Config"), Config(5, false));

      Assert.Equal(m_DataDir, Find<TextBox>("textBox_TargetFolder").Text);
      // Both a.c and sub/b.hpp count, so subfolders are scanned.
      Assert.Equal("2", Find<Label>("label_TotalFiles").Text);
      Assert.True(Find<Button>("button_Execute").Enabled);
      Assert.Equal(2, m_ShownThreads);
    }

    [Fact]
    public void TypingFolder_CountsNonEmptySourceFilesOnly() {
      Data("a.c", "x");
      Data("sub/b.hpp", "x");
      // Empty sources and non-source extensions are left out, giving 2.
      Data("c.h", "");
      Data("d.txt", "x");

      Find<TextBox>("textBox_TargetFolder").Text = m_DataDir;
      Assert.Equal("2", Find<Label>("label_TotalFiles").Text);
      Assert.True(Find<Button>("button_Execute").Enabled);

      // A missing folder gives 0 and disables 実行 instead of throwing.
      Find<TextBox>("textBox_TargetFolder").Text = Path.Combine(m_DataDir, "missing");
      Assert.Equal("0", Find<Label>("label_TotalFiles").Text);
      Assert.False(Find<Button>("button_Execute").Enabled);
    }

    [Fact]
    public void Execute_RewritesLineEndingsOnlyAndOnlyWhenConfirmed() {
      var sources = new[] {
        Data("a.c", "\uFEFF// 日本語\r\nint a;\nint b;\r\n"),
        Data("sub/b.cpp", new byte[] { 0x82, 0xA0, 0x82, 0xA2, 0x0D, 0x0A, 0x78, 0x0A }),
        Data("sub/deep/c.h", "int c;\r\n"),
        Data("d.hpp", "x\n\r\ny"),
      };
      // A .txt file and an empty .c file must come through byte for byte.
      var others = new[] { Data("e.txt", "t\r\n"), Data("f.c", "") };
      var before = sources.Concat(others).ToDictionary(f => f, File.ReadAllBytes);
      Find<RadioButton>("radioButton_Lf").Checked = true;

      // The first run is declined with No, so no file may change.
      Run(Set("textBox_TargetFolder", m_DataDir), Click("button_Execute"), Answer(DialogResult.No));
      Assert.All(before, f => Assert.Equal(f.Value, File.ReadAllBytes(f.Key)));

      Run(Click("button_Execute"), Answer(DialogResult.Yes), Answer(DialogResult.OK));
      // Boxes from both Runs: the declined 確認, the accepted 確認 and the closing 情報.
      Assert.Equal(new[] { "確認", "確認", "情報" }, m_Boxes);
      // The expected bytes only lose each CR directly before LF, so the BOM and every other byte
      // stay as they were.
      Assert.All(sources, f => Assert.Equal(CrlfToLf(before[f]), File.ReadAllBytes(f)));
      Assert.All(others, f => Assert.Equal(before[f], File.ReadAllBytes(f)));
      Assert.Equal("4", Find<Label>("label_ProcessedFiles").Text);
      Assert.Equal("4", Find<Label>("label_TotalFiles").Text);
      Assert.Equal("100.00", Find<Label>("label_Percent").Text);
      Assert.Contains("a.c : 処理終了", Find<TextBox>("textBox_Progress").Text);
    }

    [Fact]
    public void Abort_StopsRunWithFilesLeft() {
      var files = Enumerable.Range(0, 5).Select(i => Data(i + ".c", "x\r\n")).ToArray();
      Find<RadioButton>("radioButton_Lf").Checked = true;
      // 中断 is clicked as soon as the run has started, before the worker is through the queue.
      TextBox log = Find<TextBox>("textBox_Progress");
      bool clicked = false;
      // Fires on the first 処理開始 log line; the flag keeps later lines from clicking again.
      log.TextChanged += (s, e) => {
        if (!clicked && log.Text.Contains("処理開始")) {
          clicked = true;
          Click("button_Abort")();
        }
      };

      // Yes starts the run, the second Yes confirms the abort, and OK closes the end box.
      Run(Set("textBox_TargetFolder", m_DataDir), Click("button_Execute"), Answer(DialogResult.Yes),
        Answer(DialogResult.Yes), Answer(DialogResult.OK));

      Assert.Equal(new[] { "確認", "確認", "情報" }, m_Boxes);
      Assert.EndsWith("中断\r\n", log.Text);
      // At least one file still has CR LF, which shows the run stopped before the queue was empty.
      Assert.Contains(files, f => File.ReadAllText(f).Contains("\r\n"));

      // 中断 while the last file is in work: the run ends while its box is open, and Yes comes
      // after that. The next run still starts.
      string last = Data("one/a.c", "x\r\n");
      bool clickedLast = false;
      log.TextChanged += (s, e) => {
        if (!clickedLast && log.Text.Contains("a.c : 処理開始")) {
          clickedLast = true;
          Click("button_Abort")();
        }
      };
      m_Boxes.Clear();
      Run(Set("textBox_TargetFolder", Path.GetDirectoryName(last)), Click("button_Execute"), Answer(DialogResult.Yes),
        () => log.Text.EndsWith("処理完了\r\n"), Answer(DialogResult.Yes), Answer(DialogResult.OK),
        Click("button_Execute"), Answer(DialogResult.Yes), Answer(DialogResult.OK));
      // Three boxes for the aborted run, then 確認 and 情報 for the run that follows it.
      Assert.Equal(new[] { "確認", "確認", "情報", "確認", "情報" }, m_Boxes);
      Assert.EndsWith("処理完了\r\n", log.Text);
    }

    [Fact]
    public void FailedFile_StopsRunOnlyWhenEmergencyAbortIsChecked() {
      // Two workers: when bad.c fails, the other one stops too instead of going through the queue.
      File.WriteAllText("config.xml", "<Settings><Threads>2</Threads></Settings>");
      // A UTF-8 BOM followed by bytes that are not UTF-8 cannot be read.
      Data("bad.c", new byte[] { 0xEF, 0xBB, 0xBF, 0xFF, 0xFE, 0x0D, 0x0A });
      // The files of a subfolder are queued after bad.c.
      var good = Enumerable.Range(0, 20).Select(i => Data("sub/" + i + ".c", "x\r\n")).ToArray();
      Find<RadioButton>("radioButton_Lf").Checked = true;
      TextBox log = Find<TextBox>("textBox_Progress");

      Run(Set("textBox_TargetFolder", m_DataDir), Click("button_Execute"), Answer(DialogResult.Yes),
        Answer(DialogResult.OK), Answer(DialogResult.OK));
      Assert.Equal(new[] { "確認", "エラー", "情報" }, m_Boxes);
      Assert.Contains("bad.c : 異常発生", log.Text);
      Assert.EndsWith("中断\r\n", log.Text);
      // Fewer than all 21 files were counted, so the second worker stopped as well.
      Assert.NotEqual("21", Find<Label>("label_ProcessedFiles").Text);
      Assert.Contains(good, f => File.ReadAllText(f).Contains("\r\n"));

      m_Boxes.Clear();
      Find<CheckBox>("checkBox_EmergencyAbort").Checked = false;
      Run(Click("button_Execute"), Answer(DialogResult.Yes), Answer(DialogResult.OK));
      Assert.Equal(new[] { "確認", "情報" }, m_Boxes);
      Assert.EndsWith("処理完了\r\n", log.Text);
      // With the check box cleared, bad.c is still counted, giving 21 together with the 20 good
      // files.
      Assert.Equal("21", Find<Label>("label_ProcessedFiles").Text);
      Assert.All(good, f => Assert.Equal("x\n", File.ReadAllText(f)));
    }

    [Fact]
    public void Closing_AsksAndSavesFolderAndThreads() {
      bool openAfterNo = false;

      // Both close paths are declined first; the form is then closed through Later, so its box
      // does not block the timer, and the close is accepted.
      Run(Set("textBox_TargetFolder", m_DataDir),
        Click("button_Close"), Answer(DialogResult.No),
        Menu("ToolStripMenuItem_Close"), Answer(DialogResult.No),
        () => {
          openAfterNo = m_Form.Visible;
          return true;
        },
        Later(m_Form.Close), Answer(DialogResult.Yes));

      Assert.True(openAfterNo);
      Assert.True(m_Form.IsDisposed);
      Settings saved = LoadConfig();
      Assert.Equal(m_DataDir, saved.InitDir);
      // No config.xml existed in this test, and the saved worker count is 1.
      Assert.Equal(1, saved.Threads);
    }

    [Fact]
    public void ConfigDialog_OkSetsWorkersOfNextRunAndCancelKeepsThem() {
      Data("a.c", "x");

      // OK sets 3 before the run; the second dialog shows 3 and is cancelled with 5 entered.
      Run(Set("textBox_TargetFolder", m_DataDir),
        Menu("ToolStripMenuItem_Config"), Config(3, true),
        Click("button_Execute"), Answer(DialogResult.Yes), Answer(DialogResult.OK),
        Menu("ToolStripMenuItem_Config"), Config(5, false),
        Later(m_Form.Close), Answer(DialogResult.Yes));

      // Reads the private worker array of the last run; its length is the worker count that run
      // used.
      var workers = (Task[])typeof(Form_Main).GetField("m_Arr_TrimThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_Form);
      Assert.Equal(3, workers.Length);
      Assert.Equal(3, m_ShownThreads);
      Assert.Equal(3, LoadConfig().Threads);
    }

    [Fact]
    public void TimeSpanExpanded_WideFormatsSpaceTheSeparators() {
      // 0 days, 1 h, 2 min, 3 s, 4 ms, giving two-digit fields and a three-digit millisecond
      // field.
      var ts = new TimeSpan(0, 1, 2, 3, 4);
      Assert.Equal("01 : 02 : 03", Util.TimeSpanExpanded.ToStringWide(ts));
      Assert.Equal("01 : 02 : 03 . 004", Util.TimeSpanExpanded.ToStringMsWide(ts));
    }

    #region helpers
    private string Data(string name, string text) {
      return Data(name, Encoding.UTF8.GetBytes(text));
    }

    private string Data(string name, byte[] bytes) {
      string path = Path.Combine(m_DataDir, name);
      // Creates nested folders such as sub/deep before writing.
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      File.WriteAllBytes(path, bytes);
      return path;
    }

    private static byte[] CrlfToLf(byte[] b) {
      // Drops each CR whose next byte is LF; "x\n\r\ny" becomes "x\n\ny", and a CR at the end
      // stays.
      return b.Where((x, i) => !(x == '\r' && i + 1 < b.Length && b[i + 1] == '\n')).ToArray();
    }

    private static Settings LoadConfig() {
      using (var sr = new StreamReader("config.xml")) {
        return (Settings)new XmlSerializer(typeof(Settings)).Deserialize(sr);
      }
    }

    private T Find<T>(string name, Control parent = null) where T : Control {
      // Searches all nested controls; a missing name throws on [0].
      return (T)(parent ?? m_Form).Controls.Find(name, true)[0];
    }

    // Shows the form and runs its message loop until each step, retried on every tick, has
    // returned true.
    private void Run(params Func<bool>[] steps) {
      int next = 0, ticks = 0;
      var loop = new ApplicationContext();
      var timer = new Timer { Interval = 50 };
      timer.Tick += (s, e) => {
        // 600 ticks of 50 ms cap a Run at about 30 s; after the last step or the cap, the loop
        // ends.
        if (next < steps.Length && ++ticks < 600) {
          // A step that returns false is retried on the next tick.
          next += steps[next]() ? 1 : 0;
          return;
        }
        timer.Stop();
        loop.ExitThread();
      };
      // Later Runs reuse the form that is already shown.
      if (!m_Form.Visible) {
        m_Form.Show();
      }
      timer.Start();
      Application.Run(loop);
      timer.Dispose();
      // Reports the index of the step that never returned true.
      Assert.True(next == steps.Length, "timed out at step " + next);
    }

    // Runs the action from the message loop, so a box that it opens does not hold up the timer.
    private Func<bool> Later(Action action) {
      return () => {
        // Posts the action and returns at once; a modal box it opens runs its own loop, in which
        // the timer keeps ticking.
        m_Form.BeginInvoke(action);
        return true;
      };
    }

    private Func<bool> Click(string name) {
      return Later(() => Find<Button>(name).PerformClick());
    }

    private Func<bool> Menu(string name) {
      // Items[name] looks the item up by its Name.
      return Later(() => m_Form.MainMenuStrip.Items[name].PerformClick());
    }

    private Func<bool> Set(string name, string text) {
      return () => {
        // The text changes synchronously, so TextChanged handlers have run when the step returns.
        Find<Control>(name).Text = text;
        return true;
      };
    }

    // The open box or dialog that is not answered yet, or null.
    private Form Box() {
      Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != m_Form && !m_Answered.Contains(f));
      if (box != null) {
        // Marked here, so this box is never returned again, even if the caller does not answer it.
        m_Answered.Add(box);
      }
      return box;
    }

    private Func<bool> Answer(DialogResult result) {
      return () => {
        Form box = Box();
        if (box == null) {
          return false;
        }
        m_Boxes.Add(box.Text);
        // Giving a modal form a DialogResult closes it.
        box.DialogResult = result;
        return true;
      };
    }

    // Notes the count the 設定 dialog shows, enters another and presses OK or キャンセル.
    private Func<bool> Config(int threads, bool ok) {
      return () => {
        Form dlg = Box();
        if (dlg == null) {
          return false;
        }
        var number = Find<NumericUpDown>("numericUpDown_Threads", dlg);
        m_ShownThreads = number.Value;
        number.Value = threads;
        (ok ? dlg.AcceptButton : dlg.CancelButton).PerformClick();
        return true;
      };
    }
    #endregion
  }
}
