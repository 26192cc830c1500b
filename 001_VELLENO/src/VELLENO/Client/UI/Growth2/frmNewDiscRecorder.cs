/*
 * Burns a student's media files to an optical disc using IMAPI2. A click on the start button runs
 * FindRecorder, which stores the first drive that the data format accepts. DoJob then runs on a
 * thread-pool thread and does the work in order: it builds file items and totals their size,
 * checks that total against the disc capacity, builds an ISO9660 plus Joliet image with
 * GetFileSystem, writes it, and ejects the disc. While the write runs, discFormatData_Update
 * reports progress. Every UI change goes through Invoke, and the start button stays disabled from
 * the start of the job until its finally block resets the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using IMAPI2;
using System.Runtime.InteropServices;
using IMAPI2.Interop;
using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics;
using IMAPI2.MediaItem;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using VELLENO.Interfaces.Persistence;
namespace VELLENO.Client.UI.Growth2
{
    public class frmNewDiscRecorder : BaseForm
    {
        /// <summary>
        /// Supplies the window title, the write client name and the volume name.
        /// </summary>
        private Student student = null;
        private List<string> MediaPathList = new List<string>();
        /// <summary>
        /// Set together with data by FindRecorder; GetFileSystem and DoJob need it to be non-null.
        /// </summary>
        private MsftDiscRecorder2 recorder = null;
        private MsftDiscFormat2Data data = null;
        private ProgressBar pbProgress;
        private Button btnStart;
        private System.ComponentModel.IContainer components = null;
        private Label lblProgress;

        public frmNewDiscRecorder()
        {
            InitializeComponent();
        }

        public frmNewDiscRecorder(Student student, List<string> MediaPathList)
        {
            InitializeComponent();
            this.student = student;
            this.MediaPathList = MediaPathList;
        }


        private void frmDiscRecorder_Load(object sender, EventArgs e)
        {
            this.Text = "光盘刻录：" + student.Name;
        }
        private void FindRecorder()
        {
            try
            {
                MsftDiscMaster2 _discMaster = new MsftDiscMaster2Class();
                // Enumerating the disc master yields one unique id string per drive on the
                // machine.
                foreach (string uniqueRecorderId in _discMaster)
                {
                    recorder = new MsftDiscRecorder2Class();
                    recorder.InitializeDiscRecorder(uniqueRecorderId);
                    data = new MsftDiscFormat2DataClass();
                    if (data.IsRecorderSupported(recorder))
                    {
                        // Leaves recorder and data holding the first supported pair.
                        break;
                    }
                    // Each unsupported drive resets both fields, so if no drive qualifies the loop
                    // ends with recorder null.
                    recorder = null;
                    data = null;
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            FindRecorder();
            // A null recorder means FindRecorder found no usable drive or failed, so nothing is
            // queued.
            if (recorder == null)
            {
                MsgManager.Error("未找到刻录光驱");
            }
            else if (MediaPathList.Count == 0)
            {
                MsgManager.Error("未发现学生：" + student.Name + " 的多媒体文件，请添加后再刻录");
            }
            else
                DoJob(MediaPathList);
        }

        private void DoJob(List<string> MediaPathList)
        {
            // The burn runs off the UI thread so the form stays responsive, and each touch of a
            // control is marshalled back with Invoke.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    this.Invoke(new Action(() =>
                    {
                        this.btnStart.Enabled = false;
                    }));
                    List<IMediaItem> fileList = new List<IMediaItem>();
                    long totalLength = 0;
                    foreach (string path in MediaPathList)
                    {
                        FileItem file = new FileItem(path);
                        fileList.Add(file);
                        // SizeOnDisc is summed in bytes so it can be compared with the disc
                        // capacity below.
                        totalLength += file.SizeOnDisc;
                    }
                    // A fresh data object is created for this write and bound to the recorder
                    // chosen by FindRecorder.
                    data = new MsftDiscFormat2DataClass();
                    data.Recorder = recorder;
                    data.ClientName = student.Name;
                    // Closes the disc after writing, so no later session can be appended.
                    data.ForceMediaToBeClosed = true;

                    // Reading TotalSectorsOnMedia throws when no writable media is present, and
                    // the catch turns that into a warning.
                    try
                    {
                        //媒体文件是否超出范围
                        if (totalLength >= (this.data.TotalSectorsOnMedia * 2048L))
                        {
                            this.Invoke(new Action(() =>
                            {
                                MsgManager.Warn("多媒体文件大小超过光盘容量，请缩减需要刻录的文件");
                                // Opens Explorer on the student media folder so the user can
                                // remove files.
                                Process.Start(new ProcessStartInfo("Explorer.exe") { Arguments = "/e," + CommonData.StudentMediaBasePath });
                            }));
                            // Returning ends the work item early; the outer finally still resets
                            // the progress display and re-enables the button.
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Invoke(new Action(() =>
                        {
                            MsgManager.Warn("光盘不可用，请放入合适的刻录光盘");
                        }));
                        return;
                    }

                    IStream fileSystem = GetFileSystem(fileList);
                    // GetFileSystem has already reported its own error when it returns null.
                    if (fileSystem == null)
                        return;

                    // The handler is attached only for the duration of Write and removed after a
                    // successful write.
                    data.Update += new DiscFormat2Data_EventHandler(discFormatData_Update);
                    try
                    {
                        data.Write(fileSystem);
                    }
                    catch (COMException ex)
                    {
                        this.Invoke(new Action(() =>
                        {
                            MsgManager.OnError(ex);
                        }));
                        return;
                    }
                    finally
                    {
                        if (fileSystem != null)
                        {
                            // Releases the image stream whether the write succeeded or failed.
                            Marshal.FinalReleaseComObject(fileSystem);
                        }
                    }
                    data.Update -= new DiscFormat2Data_EventHandler(discFormatData_Update);
                    recorder.EjectMedia();
                    this.Invoke(new Action(() =>
                    {
                        lblProgress.Text = "进度 100%";
                        pbProgress.Value = 100;
                        MsgManager.Show("刻录成功");
                    }));

                }
                catch (Exception ex)
                {
                    // Skips reporting if the form was closed while the burn was still running.
                    if (!this.IsDisposed && this.IsHandleCreated)
                        this.Invoke(new Action(() =>
                        {
                            MsgManager.OnError(ex);
                        }));
                }
                finally
                {
                    //解锁界面
                    try
                    {
                        // Invoke throws once the form is disposed or its handle is gone; those two
                        // exceptions are swallowed so the worker thread ends quietly.
                        this.Invoke(new Action(() =>
                        {
                            lblProgress.Text = "准备中";
                            pbProgress.Value = 0;
                            this.btnStart.Enabled = true;
                        }));
                    }
                    catch (ObjectDisposedException) { }
                    catch (InvalidOperationException) { }
                }
            });
        }
        private IStream GetFileSystem(List<IMediaItem> files)
        {
            MsftFileSystemImage image = null;
            IStream stream = null;
            try
            {
                image = new MsftFileSystemImageClass();
                // Takes image defaults from the media currently in the recorder, so a recorder
                // must already be chosen.
                image.ChooseImageDefaults(recorder);
                image.FileSystemsToCreate = FsiFileSystems.FsiFileSystemISO9660 |
                          FsiFileSystems.FsiFileSystemJoliet;
                image.VolumeName = student.Name + " 的成长档案";
                IFsiDirectoryItem item = image.Root;
                foreach (var file in files)
                {
                    file.AddToFileSystem(item);
                }
                // The caller owns this stream and releases it after writing.
                stream = image.CreateResultImage().ImageStream;

            }
            catch (COMException ex)
            {
                MsgManager.OnError(ex);
                // Null tells DoJob to stop without writing.
                stream = null;
            }
            finally
            {
                if (image != null)
                {
                    // The image object is released in every case; only the stream it produced goes
                    // back to the caller.
                    Marshal.ReleaseComObject(image);
                }
            }
            return stream;
        }
        private void discFormatData_Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress)
        {
            IDiscFormat2DataEventArgs args = (IDiscFormat2DataEventArgs)progress;
            // Progress is measured in sectors written since the start address.
            long progressSectors = args.LastWrittenLba - args.StartLba;

            // Before any sector is written, or when the count is zero, the display shows 0% and
            // the division is never reached.
            if (progressSectors > 0 && args.SectorCount > 0)
            {
                // Multiplying before dividing keeps precision: with StartLba 0, LastWrittenLba
                // 5000 and SectorCount 20000, the result is 100*5000/20000 = 25.
                int percent = (int)(100 * progressSectors / args.SectorCount);
                // Update events come from the write on the worker thread, so control changes go
                // through Invoke.
                Invoke(new Action(() =>
                {
                    lblProgress.Text = string.Format("进度: {0}%", percent);
                    pbProgress.Value = percent;
                }));
            }
            else
            {

                Action action = () =>
                {
                    lblProgress.Text = "进度 0%";
                    pbProgress.Value = 0;
                };
                Invoke(action);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer-created components before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(27, 31);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(369, 23);
            this.pbProgress.TabIndex = 4;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(172, 73);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 5;
            this.btnStart.Text = "开始刻录";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.BackColor = System.Drawing.Color.Transparent;
            this.lblProgress.Location = new System.Drawing.Point(189, 16);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(41, 12);
            this.lblProgress.TabIndex = 6;
            this.lblProgress.Text = "准备中";
            // 
            // frmNewDiscRecorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 120);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.pbProgress);
            this.Name = "frmDiscRecorder";
            this.Text = "光盘刻录";
            this.Load += new System.EventHandler(this.frmDiscRecorder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
