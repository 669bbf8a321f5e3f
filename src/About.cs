/*
 * Shows the tool's title, a description and a Close button in a fixed dialog. The constructor
 * applies the designer's English layout first, then for Arabic replaces every text and mirrors the
 * form.
 */
using System;
using System.Windows.Forms;

namespace ClientValidationTool
{
    public partial class About : Form
    {
        #region CTR
        /// <summary>
        /// language is ValidationForm.CurrentLanguage. The designer holds the English texts.
        /// </summary>
        public About(int language)
        {
            InitializeComponent();
            if (language == ValidationForm.arabicLanguage)
            {
                Text = "عن البرنامج";
                lblTitle.Text = "::: نظام ضمان رواتب وأجورالعاملين - نموذج تدقيق ملف الرواتب والأجورالخاصة بالعاملين :::";
                lblDescription.Text = "يدقق ملف معلومات الرواتب (SIF) ويعرض كل خطأ في اسمه وعنوانه وسجلاته.";
                btnClose.Text = "إغلاق";
                // RightToLeft only turns the text direction; RightToLeftLayout is what mirrors
                // where the controls sit on the form.
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }
        }
        #endregion

        #region Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
