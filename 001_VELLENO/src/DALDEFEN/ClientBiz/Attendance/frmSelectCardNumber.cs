/*
 * A dialog that changes the card number bound to one Relationship. On load it shows the current
 * card, or an empty box when CommonOperation.IsFakeCard flags it. On confirm it trims and
 * zero-pads the entry to ten characters, then checks it with CardRegisterManager and against
 * existing bindings. If the card changed, it deletes the record for the old card and inserts the
 * relationship with the new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using Interface.Persistence;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class frmSelectCardNumber : VELLENO.Common.CommonForm.BaseForm
    {
        #region 组件初始化
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnQuery = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(73, 44);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(89, 23);
            this.btnQuery.TabIndex = 25;
            this.btnQuery.Text = "确定";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "卡号";
            // 
            // txtCard
            // 
            this.txtCard.Location = new System.Drawing.Point(54, 8);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(139, 21);
            this.txtCard.TabIndex = 0;
            this.txtCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCard_KeyDown);
            // 
            // frmSelectCardNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(223, 79);
            this.Controls.Add(this.txtCard);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.label5);
            this.Name = "frmSelectCardNumber";
            this.Text = "输入新卡号";
            this.Load += new System.EventHandler(this.frmSelectClass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        /// <summary>
        /// Leaves relationship null, and the Load handler reads relationship.card, so this
        /// constructor cannot be used to show the form.
        /// </summary>
        public frmSelectCardNumber()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's own object, not a copy, so a successful save leaves the new card on
        /// it when DialogResult is OK.
        /// </summary>
        public frmSelectCardNumber(Relationship relationship)
        {
            InitializeComponent();
            this.relationship = relationship;

        }
        #region 点击事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSelectClass_Load(object sender, EventArgs e)
        {

            string card = relationship.card;
            // A card flagged as fake is shown as blank so the user starts from an empty box.
            if (CommonOperation.IsFakeCard(card))
            {
                card = string.Empty;
            }
            this.txtCard.Text = card;
        }
        /// <summary>
        /// 绑定按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                //删除原卡，重绑定
                string card = this.txtCard.Text.Trim();
                if (card.Length == 0)
                {
                    MsgManager.Warn("请输入卡号");
                    this.txtCard.Focus();
                    this.txtCard.SelectAll();
                    return;
                }
                // Short input is left-padded, so "12345" becomes "0000012345". Input longer than
                // ten characters is kept as is and rejected by the next check.
                if (card.Length < 10)
                {
                    card = card.PadLeft(10, '0');
                }
                if (card.Length != 10)
                {
                    MsgManager.Warn("请输入10位卡号");
                    this.txtCard.Focus();
                    this.txtCard.SelectAll();
                    return;
                }

                #region 卡编号验证
                //查看卡号是否已经授权
                if (DALDEFEN.ClientBiz.SystemSetting.CardRegisterManager.Check(card) == false)
                {
                    MsgManager.Warn("卡未授权，请向购卡供应商确认");
                    this.txtCard.Focus();
                    this.txtCard.SelectAll();
                    return;
                }
                // A non-empty result means the card is already taken, and that text becomes the
                // start of the warning.
                string exist_name = Files.RelativeManager.CheckCardExist(card);
                if (exist_name.Length > 0)
                {
                    List<Relationship> rerelationship = Total.RelationshipList.Where(r => r.card == card).ToList();//判断卡号是否被绑定了
                    // Only the first relationship holding this card is compared. If it shares this
                    // relationship's parent_id, the empty branch lets the save go ahead.
                    if (rerelationship.Count > 0 && rerelationship[0].parent.parent_id == relationship.parent.parent_id)
                    {
                    }
                    else
                    {
                        MsgManager.Warn(exist_name + "，请换张卡再绑定");
                        this.txtCard.Focus();
                        this.txtCard.SelectAll();
                        return;
                    }

                }
                #endregion
                //保存数据库
                if (relationship.card != card)
                {
                    // Holds the old card both for the delete call and for restoring it if the save
                    // fails.
                    List<string> card_ids = new List<string>();
                    card_ids.Add(relationship.card);
                    // Set before InsertRelationship so the inserted record carries the new card.
                    relationship.card = card;
                    try
                    {
                        Files.StudentManager_bs.DeleteRelationship_ByCard(card_ids);
                        Files.StudentManager_bs.InsertRelationship(relationship);
                    }
                    catch
                    {
                        // Puts the old card back on the shared object before rethrowing. The outer
                        // catch then reports the error and the dialog stays open.
                        relationship.card = card_ids[0];
                        throw;
                    }
                }

                // Also reached when the card is unchanged, in which case nothing is written.
                MsgManager.Show("操作成功");
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
            catch (Exception exception)
            {
                VELLENO.Common.MsgManager.OnError(exception);
            }
        }

        private void txtCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter only pads the box, so "42" becomes "0000000042". It does not submit the
                // form.
                this.txtCard.Text = this.txtCard.Text.Trim().PadLeft(10, '0');
                this.txtCard.SelectAll();
                this.txtCard.Focus();
            }
        }



        #endregion

        #region 公共变量
        private Button btnQuery;
        private Label label5;
        private TextBox txtCard;
        private Relationship relationship;
        #endregion
    }
}
