/*
 * Rewrites the line endings of every non-empty .c, .cpp, .h and .hpp file under the chosen folder
 * to CRLF or LF, with several worker tasks running side by side. On 実行 the folder is scanned
 * again, the files go into a shared bag, the CountdownEvent gate is opened and Settings.Threads
 * tasks drain the bag while the UI thread awaits them. The confirmation dialogs call Pause and
 * Resume to close and reopen that gate. Each worker checks the abort flag before each file it
 * takes. Progress is weighted by bytes, and workers report it through Invoke-based setters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AutoNLFormatter {
  public partial class Form_Main : Form {

    /// <summary>
    /// Pairs a path with its size; the size drives the byte-weighted progress and the
    /// remaining-time estimate.
    /// </summary>
    private class CFileInfo {
      public string FileName { get; set; }
      public long FileSize { get; set; }

      public CFileInfo(string fName = null, long fSize = 0) {
        FileName = fName;
        FileSize = fSize;
      }
    }

    /// <summary>
    /// Delegates used with Control.Invoke to rerun the UI setters on the UI thread when a worker
    /// calls them.
    /// </summary>
    private delegate void AppendTextToTextBoxDelegate(TextBox tb, string text, bool AddNl = true);
    private delegate void UpdateLabelTextDelegate(Label label, string text);
    private delegate void UpdateProgressBarValueDelegate(ProgressBar pb, int val);

    private const string FILE_SETTING = "config.xml";
    private const string TIME_DEFAULT = "--:--:--";

    /// <summary>
    /// Gate for the workers. With its initial count of 1 it is closed. Signal drops it to 0 and
    /// opens it; Reset returns it to 1 and closes it.
    /// </summary>
    private readonly CountdownEvent m_Sig_Active = new CountdownEvent(1);

    private Settings m_Settings = new Settings();
    private ConcurrentBag<CFileInfo> m_FileQueue;
    /// <summary>
    /// Sum of the bytes to process. m_Size_Processed and m_Files_Processed are raised by workers
    /// through Interlocked.
    /// </summary>
    private long m_Size_Total;
    private long m_Size_Processed;
    private int m_Files_Processed;
    private bool m_Sig_Abort;
    private bool m_Sig_Processing;
    private Task[] m_Arr_TrimThread;
    private Stopwatch m_Stopwatch;

    /// <summary>
    /// Maps each radio button in groupBox1 to the line ending it writes; TrimFile looks up the
    /// checked one.
    /// </summary>
    private Dictionary<RadioButton, string> m_Dic_NewLineChar;

    public Form_Main() {
      InitializeComponent();

      m_Dic_NewLineChar = new Dictionary<RadioButton, string> {
        { radioButton_Crlf, "\r\n" },
        { radioButton_Lf, "\n" },
      };
    }

    private void Form_Main_Load(object sender, EventArgs e) {
      Util.XmlProcess.LoadObject(ref m_Settings, FILE_SETTING);
      textBox_TargetFolder.Text = m_Settings.InitDir;
      List<CFileInfo> list = InspectFolder();
      button_Execute.Enabled = (list != null && list.Count > 0);
    }

    /// <summary>
    /// Work is held at the gate and the clock stopped while the question is open, so a No answer
    /// resumes with no lost time.
    /// </summary>
    private void Form_Main_FormClosing(object sender, FormClosingEventArgs e) {
      Pause();
      if (Util.MsgBoxFunc.ShowYesNoMsgBox("終了しますか？", "確認") == Util.MsgBoxFunc.eMsgBoxResult.NO) {
        e.Cancel = true;
        Resume();
        return;
      }

      m_Settings.InitDir = textBox_TargetFolder.Text;
      Util.XmlProcess.SaveObject(m_Settings, FILE_SETTING);
    }

    // 設定メニュー
    private void ToolStripMenuItem_Config_Click(object sender, EventArgs e) {
      Form_Config dlg = new Form_Config(m_Settings);
      dlg.ShowDialog(this);
    }

    // 閉じるメニュー
    private void ToolStripMenuItem_Close_Click(object sender, EventArgs e) {
      Close();
    }

    // 対象フォルダ選択
    private void button_ChooseFolder_Click(object sender, EventArgs e) {
      string selected = Util.FileProcess.ShowFolderBrowserDlg(this, textBox_TargetFolder.Text, "フォルダーを選択してください。");
      if (selected != null) {
        textBox_TargetFolder.Text = selected;
      }
    }

    // 実行
    private async void button_Execute_Click(object sender, EventArgs e) {
      // m_Sig_Processing blocks a second run. PreProcess sets it only when the user confirms and
      // at least one file qualifies, so a false value afterwards means nothing started.
      if (m_Sig_Processing) {
        return;
      }

      PreProcess();
      if (!m_Sig_Processing) {
        return;
      }

      try {
        // スレッド生成
        m_Arr_TrimThread = new Task[m_Settings.Threads];
        for (int i = 0; i < m_Settings.Threads; ++i) {
          // Each task loops in TrimThread on the same shared bag; with Threads = 4 there are four
          // takers.
          m_Arr_TrimThread[i] = Task.Run(() => TrimThread());
        }

        // 全スレッドの終了を待つ（スレッド生成とは非同期に進む点に注意）
        await Task.WhenAll(m_Arr_TrimThread);
      } catch (Exception ex) {
        // エラー時
        m_Sig_Abort = true;
        Util.MsgBoxFunc.ShowErrMsgBox(ex.Message, "エラー");
      }

      // Runs after a normal finish, an abort or a worker exception alike, restoring the buttons
      // and closing the gate.
      PostProcess();
    }

    // 中断
    private void button_Abort_Click(object sender, EventArgs e) {
      if (!m_Sig_Processing) {
        return;
      }

      Pause();
      if (Util.MsgBoxFunc.ShowYesNoMsgBox("中断しますか？", "確認") == Util.MsgBoxFunc.eMsgBoxResult.NO) {
        Resume();
        return;
      }

      // Sets abort first, then opens the gate so that workers held by Pause wake up, see it and
      // return instead of waiting forever. Resume leaves the gate alone when the run has ended
      // while the box was open.
      m_Sig_Abort = true;
      Resume();
    }

    // 閉じる
    private void button_Close_Click(object sender, EventArgs e) {
      Close();
    }
    
    // 対象フォルダ変更
    private void textBox_TargetFolder_TextChanged(object sender, EventArgs e) {
      // The totals and counters of an active run are kept; the next 実行 scans the folder anew.
      if (m_Sig_Processing) {
        return;
      }

      List<CFileInfo> list = InspectFolder();
      button_Execute.Enabled = list != null && list.Count > 0;
    }

    // ラベル更新
    private void UpdateLabelText(Label label, string text) {
      // Called from worker tasks through UpdateProgress; Invoke blocks the worker until the UI
      // thread has applied the change.
      if (InvokeRequired) {
        Invoke(new UpdateLabelTextDelegate(UpdateLabelText), label, text);
        return;
      }

      label.Text = text;
    }

    // テキストボックス書き込み
    private void AppendTextToTextBox(TextBox tb, string text, bool AddNl = true) {
      if (InvokeRequired) {
        Invoke(new AppendTextToTextBoxDelegate(AppendTextToTextBox), tb, text, AddNl);
        return;
      }

      tb.AppendText(AddNl ? (text + "\r\n") : text);
    }

    // プログレスバー更新
    private void UpdateProgressBarValue(ProgressBar pb, int val) {
      if (InvokeRequired) {
        Invoke(new UpdateProgressBarValueDelegate(UpdateProgressBarValue), pb, val);
        return;
      }

      pb.Value = val;
    }
    #region " private methods  "
    // 対象フォルダの情報を取得する
    private List<CFileInfo> InspectFolder() {
      // Resets the total and both counters, so the labels and bar show a fresh 0 for the newly
      // scanned folder.
      m_Size_Total = 0;
      string[] fNames = Util.FileProcess.GetFiles(textBox_TargetFolder.Text, "*", true);
      List<CFileInfo> fileInfoList = new List<CFileInfo>();
      if (fNames != null && fNames.Length > 0) {
        long fSize;
        foreach (var fName in fNames) {
          if (InspectFile(fName, out fSize)) {
            fileInfoList.Add(new CFileInfo(fName, fSize));
            m_Size_Total += fSize;
          }
        }
      }

      // Set directly without Invoke, since this method is only reached from UI event handlers and
      // PreProcess.
      label_TotalFiles.Text = fileInfoList.Count.ToString();

      m_Size_Processed = 0;
      m_Files_Processed = 0;
      UpdateProgress();

      return fileInfoList;
    }

    // ファイルの情報を取得する
    // @retval True 処理対象となる
    // @retval False 処理対象とならない
    private bool InspectFile(string fName, out long fSize) {
      fSize = Util.FileProcess.GetFileSize(fName);
      // Empty files are skipped, as are those for which GetFileSize gives zero or less.
      if (fSize <= 0) {
        return false;
      }

      // 拡張子が.c / .cpp / .h / .hpp の場合のみ処理対象とする
      switch (Util.FileProcess.GetFileExtention(fName)) {
        case ".c":
        case ".cpp":
        case ".h":
        case ".hpp":
          return true;
      }

      return false;
    }

    // 前処理
    private void PreProcess() {
      if (Util.MsgBoxFunc.ShowYesNoMsgBox("ファイルの整形を開始します。よろしいですか？", "確認") == Util.MsgBoxFunc.eMsgBoxResult.NO) {
        return;
      }

      button_Execute.Enabled = false;

      List<CFileInfo> list = InspectFolder();
      if (list.Count == 0) {
        Util.MsgBoxFunc.ShowErrMsgBox("整形できるファイルが存在しません。", "エラー");
        return;
      }

      ToolStripMenuItem_Config.Enabled = false;

      m_Stopwatch = Stopwatch.StartNew();

      // The bag gets its own copy of the list. Workers take from it in no fixed order.
      m_FileQueue = new ConcurrentBag<CFileInfo>(list);
      m_Sig_Processing = true;
      // Opens the gate before the tasks start, so workers do not wait on their first pass.
      m_Sig_Active.Signal();
      m_Sig_Abort = false;

      button_Abort.Enabled = true;

      UpdateProgress("処理開始");
    }

    // 後処理
    private void PostProcess() {
      UpdateProgress(m_Sig_Abort ? "中断" : "処理完了");

      m_Stopwatch.Stop();
      m_Stopwatch = null;
      Util.MsgBoxFunc.ShowInfoMsgBox(m_Sig_Abort ? "中断しました。" : "完了しました。", "情報");

      ToolStripMenuItem_Config.Enabled = true;
      button_Execute.Enabled = true;
      button_Abort.Enabled = false;

      m_Sig_Abort = false;
      // Closes the gate again, returning it to the state PreProcess expects for its next Signal.
      m_Sig_Active.Reset();
      m_Sig_Processing = false;
    }

    // 表示を更新する
    private void UpdateProgress(string msg = null) {
      UpdateLabelText(label_ProcessedFiles, m_Files_Processed.ToString());

      float progressRatio = 0;
      if (m_Size_Total > 0) {
        // Progress counts bytes, not files. With 250 of 1000 bytes done the ratio is 0.25, the
        // label shows "25.00" and the bar, whose Maximum is 1000, gets 250.
        progressRatio = (float)m_Size_Processed / m_Size_Total;
      }
      string percentage = string.Format("{0:0.00}", progressRatio * 100.0);
      UpdateLabelText(label_Percent, percentage);

      int val = (int)(progressRatio * progressBar1.Maximum);
      UpdateProgressBarValue(progressBar1, val);

      // 経過時間・推定残り時間
      string strElapsed = TIME_DEFAULT;
      string strRemain = TIME_DEFAULT;
      if (m_Stopwatch != null) {
        strElapsed = Util.TimeSpanExpanded.ToStringStandard(m_Stopwatch.Elapsed);
        strRemain = Util.TimeSpanExpanded.ToStringStandard(CalcRemainTime());
      }

      UpdateLabelText(label_ElapsedTime, strElapsed);
      UpdateLabelText(label_RemainTime, strRemain);

      if (msg != null) {
        AppendTextToTextBox(textBox_Progress, strElapsed + " - " + msg, true);
      }
    }

    // 残り時間を推定する
    private TimeSpan CalcRemainTime() {
      float elapsed = 0;
      // Scales the elapsed time by the bytes still left per byte done. After 10 s with 25 of 100
      // bytes done, 10 s × (100/25 − 1) gives 30 s. Before any byte is done the estimate is zero.
      if (m_Size_Processed > 0 && m_Size_Processed <= m_Size_Total) {
        elapsed = m_Stopwatch.Elapsed.Ticks;
        elapsed *= (float)m_Size_Total / m_Size_Processed - 1;
      }
      return new TimeSpan((long)elapsed);
    }

    // 一時停止
    private void Pause() {
      // Pause and Resume do nothing outside a run, where the gate is already closed and there is
      // no stopwatch.
      if (!m_Sig_Processing) {
        return;
      }

      m_Sig_Active.Reset();
      m_Stopwatch.Stop();
    }

    // 再開
    private void Resume() {
      if (!m_Sig_Processing) {
        return;
      }

      m_Sig_Active.Signal();
      m_Stopwatch.Start();
    }

    // 処理を行う
    private void TrimThread() {
      // キューが空になるまで
      while (m_FileQueue.Count > 0) {
        // Blocks here while Pause holds the gate closed. The abort flag is read only after the
        // gate opens.
        m_Sig_Active.Wait();
        if (m_Sig_Abort) {
          return;
        }

        CFileInfo fInfo;
        if (m_FileQueue.TryTake(out fInfo)) {
          TrimFile(fInfo);
        }
      }
    }

    // ファイルにTrim処理を行う
    private void TrimFile(CFileInfo fileInfo) {
      string fileRawName = Util.FileProcess.GetFileRawName(fileInfo.FileName);
      try {
        UpdateProgress(fileRawName + " : 処理開始");
        // The starting encoding is passed by ref, and the same variable is used for the write. The
        // file is written back in whatever encoding the read left in it.
        Util.TextFileProcess.eEncoding encode = Util.TextFileProcess.eEncoding.E_ENC_SJIS;
        string txt = Util.TextFileProcess.ReadTextFile(fileInfo.FileName, ref encode, true);

        // 改行コード修正
        string dstNlCode = m_Dic_NewLineChar[Util.UiControlProc.GetCheckedRadioButton(groupBox1)];
        // Turns both CRLF and bare LF into the chosen ending. With LF chosen, "a\r\nb\nc" becomes
        // "a\nb\nc"; a lone CR is left unchanged.
        txt = Util.RegExpFunc.Replace(txt, "\r?\n", dstNlCode);

        Util.TextFileProcess.WriteTextFile(fileInfo.FileName, txt, encode);
        UpdateProgress(fileRawName + " : 処理終了");
      } catch {
        string msg = fileRawName + " : 異常発生";
        UpdateProgress(msg);

        if (checkBox_EmergencyAbort.Checked) {
          msg = fileRawName + " 処理中に異常が発生しました。中断します。";
          // Abort is set here so that the other workers stop before their next file. The thrown
          // exception fails this task and surfaces through Task.WhenAll in button_Execute_Click.
          m_Sig_Abort = true;
          throw new Exception(msg);
        }
      }

      // Also reached after a caught failure when emergency abort is off, so a failed file still
      // counts as processed.
      Interlocked.Add(ref m_Size_Processed, fileInfo.FileSize);
      Interlocked.Increment(ref m_Files_Processed);
    }
    #endregion
  }
}
