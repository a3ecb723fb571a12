/*
 * Edit flags of the form's settings controls: each *_Changed handler of HW_Form1_design marks its
 * control yellow and sets its flag here; Global.HWrite_Changed turns the set flags into writes.
 */
using System;
using System.Drawing;

namespace HWork
{
    public struct Changedstruct
    {
        public bool combo_nast_sig_per1;
        public bool combo_nast_sig_per2;
        public bool combo_nast_sig_per3;
        public bool combo_nast_sig_per4;
        public bool combo_nast_sig_perfunc;
        public bool combo_nast_sig_sigavar;
        public bool text_nast_param_date;
        public bool text_nast_param_descript;
        public bool text_nast_param_message;
        public bool text_nast_param_number;
        public bool text_nast_param_tag;
        public bool text_nast_sig_timeusred;
        public bool text_nast_sig_ngd;
        public bool text_nast_sig_vgd;

        public void Init()
        {
            this = new Changedstruct();
        }

        /// <summary>
        /// Clears every flag and takes the yellow edit mark off each control.
        /// </summary>
        public void Reset()
        {
            Init();
            HW_Form1_design f = Program.HW_Form1;
            System.Windows.Forms.Control[] edited = { f.combo_nast_sig_per1, f.combo_nast_sig_per2,
                f.combo_nast_sig_per3, f.combo_nast_sig_per4, f.combo_nast_sig_perfunc,
                f.combo_nast_sig_sigavar, f.text_nast_param_date, f.text_nast_param_descript,
                f.text_nast_param_message, f.text_nast_param_number, f.text_nast_param_tag,
                f.text_nast_sig_timeusred, f.text_nast_sig_ngd, f.text_nast_sig_vgd };
            foreach (System.Windows.Forms.Control c in edited)
                c.BackColor = SystemColors.Window;
        }
    }
}
