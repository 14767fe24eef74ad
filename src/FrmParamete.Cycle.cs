/*
 * When the cycle combo box changes, this code sets the two interval combo boxes to preset indexes
 * chosen by the model name in CFFPar.Model and the trimmed cycle text. It does nothing while
 * radioButton1 is checked. Model names are matched exactly and case-sensitively against two fixed
 * groups, and a model in neither group leaves the boxes unchanged. Three other event handlers here
 * are empty, and Dispose releases the designer's component container.
 */
using System;
using System.Windows.Forms;

namespace RC
{
    public partial class FrmParamete : Form
    {
        private void cboCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While radioButton1 is checked, the handler returns before touching either interval
            // box, so they keep their current selections.
            if (this.radioButton1.Checked == true)  
            {
                return;
            }
            // Any exception in this block is swallowed with no message. One example is the
            // ArgumentOutOfRangeException that SelectedIndex throws when an index is past the item
            // count.
            try
            {
                
                //自动适应记录间隔
                if (CFFPar.Model == "RC-51" || CFFPar.Model == "RC-51H" || CFFPar.Model == "RC-55" || CFFPar.Model == "MSL-51" || CFFPar.Model == "MSL-51H")
                {
                    // The cycle text is trimmed, so " 90 " matches "90". Any cycle text other than
                    // these eight values changes nothing. In this group "6" and "15" both map to
                    // minutes index 1, and "180" maps to index 9.
                    if (this.cboCycle.Text.Trim() == "6")
                    {
                        // The hours box is set before the minutes box. If the minutes index is out
                        // of range, the hours box has already moved to index 0 when the exception
                        // is swallowed.
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 1;
                    }
                    else if (this.cboCycle.Text.Trim() == "15")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 1;
                    }
                    else if (this.cboCycle.Text.Trim() == "30")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 2;
                    }
                    else if (this.cboCycle.Text.Trim() == "60")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 3;
                    }
                    else if (this.cboCycle.Text.Trim() == "90")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 5;
                    }
                    else if (this.cboCycle.Text.Trim() == "120")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 6;
                    }
                    else if (this.cboCycle.Text.Trim() == "150")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 7;
                    }
                    else if (this.cboCycle.Text.Trim() == "180")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 9;
                    }
                
                }
                else if (CFFPar.Model == "LogEt 6" || CFFPar.Model == "LogEt 8 Food" || CFFPar.Model == "LogEt 8 Life Science" || CFFPar.Model == "RC-18" || CFFPar.Model == "RC-19")
                {
                    // This group uses wider indexes for the same cycle texts. For example, "90"
                    // gives minutes index 10 and "180" gives 18, so cbo_IntervalMin needs at least
                    // 19 items for every branch to succeed.
                    if (this.cboCycle.Text.Trim() == "6")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 1;
                    }
                    else if (this.cboCycle.Text.Trim() == "15")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 2;
                    }
                    else if (this.cboCycle.Text.Trim() == "30")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 3;
                    }
                    else if (this.cboCycle.Text.Trim() == "60")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 6;
                    }
                    else if (this.cboCycle.Text.Trim() == "90")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 10;
                    }
                    else if (this.cboCycle.Text.Trim() == "120")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 12;
                    }
                    else if (this.cboCycle.Text.Trim() == "150")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 15;
                    }
                    else if (this.cboCycle.Text.Trim() == "180")
                    {
                        this.cbo_IntervalH.SelectedIndex = 0;
                        this.cbo_IntervalMin.SelectedIndex = 18;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This handler and the two below are empty, so the events they handle change nothing on
        /// the form.
        /// </summary>
        private void cbo_IntervalMin_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lb_Cycle_Click(object sender, EventArgs e)
        {
            
        }

        private void cbo_StartTimeY_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and the designer created it.
            // base.Dispose runs in every case, so the form's own handles are always released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

       
       
    }
}
