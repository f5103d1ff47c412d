/*
 * Wraps a CodeMax ActiveX editor in a Windows Forms user control and sets it up as an SQL editor.
 * The constructor first builds the hosted control through InitializeComponent. It then calls
 * UnregisterAllLanguages on the CodeMax globals, registers a case-insensitive keyword language
 * named JalvabexSQL, and assigns that language to the editor along with line numbering and syntax
 * coloring. The remaining public members forward straight to axCodeMax1, so the text, line count,
 * highlighted line, bookmarks and modified flag live in the ActiveX control, not in this class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CodeMaxCtl
{
	public class CodeMaxCtl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created in InitializeComponent and null until then, so the constructor must call
        /// InitializeComponent before it touches this field.
        /// </summary>
        public AxCodeMax.AxCodeMax axCodeMax1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CodeMaxCtl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Registered languages are held by the CodeMax globals object, not by the editor
			// instance, so they are cleared and registered here before the editor is told which
			// language to use.
			CodeMax.IGlobals globals=new CodeMax.GlobalsClass();

			globals.UnregisterAllLanguages();

			CodeMax.Language jalvabex=new CodeMax.LanguageClass ();

			// With case sensitivity off, "select" and "SELECT" are both highlighted as the same
			// keyword.
			jalvabex.CaseSensitive = false;
			// توجه داشته باشید که برای برجسته سازی کردن هر
			// لغت باید آنرا در یک خط و با فاصله از دیگر کلمات
			// بنویسید
			jalvabex.Keywords =

"ABSOLUTE\nADD\nADMINDB\nALL\nAlphanumeric\nALTER\nALTER TABLE\nAnd\nANY\nARE\nAS\nASC\nASSERTION\nAUTHORIZATION\nAUTOINCREMENT\nAvg\nBEGIN\nBetween\nBINARY\nBIT\nBIT_LENGTH\nBOOLEAN\nBOTH\nBY\nBYTE\nCASCADE\nCATALOG\nCHAR\nCHAR_LENGTH\nCHARACTER\nCHARACTER_LENGTH\nCHECK\nCLOSE\nCLUSTERED\nCOALESCE\nCOLLATE\nCOLLATION\nCOLUMN\nCOMMIT\nCOMP\nCOMPRESSION\nCONNECT\nCONNECTION\nCONSTRAINT\nCONSTRAINTS\nCONTAINER\nCONTAINS\nCONVERT\nCount\nCOUNTER\nCREATE\nCURRENCY\nCURRENT_DATE\nCURRENT_TIME\nCURRENT_TIMESTAMP\nCURRENT_USER\nCURSOR\nDATABASE\nDATE\nDATETIME\nDAY\nDEC\nDECIMAL\nDECLARE\nDELETE\nDESC\nDISALLOW\nDISCONNECT\nDISTINCT\nDISTINCTROW\nDOMAIN\nDOUBLE\nDROP\nEqv\nEXCLUSIVECONNECT\nEXEC\nEXECUTE\nEXISTS\nEXTRACT\nFALSE\nFETCH\nFIRST\nFLOAT\nFLOAT4\nFLOAT8\nFOREIGN\nFROM\nFROM Clause\nGENERAL\nGRANT\nGROUP\nGUID\nHAVING\nIDENTITY\nIEEEDOUBLE\nIEEESINGLE\nIGNORE\nIMAGE\nImp\nIn\nIN\nINDEX\nINDEXCREATEDB\nINNER\nINPUT\nINSERT\nINSERT INTO\nINT\nINTEGER\nINTEGER1\nINTEGER2\nINTEGER4\nINTERVAL\nINTO\nIs\nISOLATION\nJOIN\nKEY\nLANGUAGE\nLAST\nLEFT\nLevel\nLike\nLOGICAL\nLOGICAL1\nLONG\nLONGBINARY\nLONGCHAR\nLONGTEXT\nLOWER\nMATCH\nMax\nMEMO\nMin\nMINUTE\nMONEY\nMONTH\nNATIONAL\nNCHAR\nNONCLUSTERED\nNot\nNTEXT\nNULL\nNUMBER\nNUMERIC\nNVARCHAR\nOCTET_LENGTH\nOLEOBJECT\nON\nOPEN\nOPTION\nOr\nORDER\nOuter\nOUTPUT\nOWNERACCESS\nPAD\nPARAMETERS\nPARTIAL\nPASSWORD\nPERCENT\nPIVOT\nPOSITION\nPRECISION\nPREPARE\nPRIMARY\nPRIVILEGES\nPROC\nPROCEDURE\nPUBLIC\nREAL\nREFERENCES\nRESTRICT\nREVOKE\nRIGHT\nROLLBACK\nSCHEMA\nSECOND\nSELECT\nSELECTSCHEMA\nSELECTSECURITY\nSET\nSHORT\nSINGLE\nSIZE\nSMALLDATETIME\nSMALLINT\nSMALLMONEY\nSOME\nSPACE\nSQL\nSQLCODE\nSQLERROR\nSQLSTATE\nStDev\nStDevP\nSTRING\nSUBSTRING\nSum\nSYSNAME\nSYSTEM_USER\nTABLE\nTableID\nTEMPORARY\nTEXT\nTIME\nTIMESTAMP\nTIMEZONE_HOUR\nTIMEZONE_MINUTE\nTINYINT\nTO\nTOP\nTRAILING\nTRANSACTION\nTRANSFORM\nTRANSLATE\nTRANSLATION\nTRIM\nTRUE\nUNION\nUNIQUE\nUNIQUEIDENTIFIER\nUNKNOWN\nUPDATE\nUPDATEIDENTITY\nUPDATEOWNER\nUPDATESECURITY\nUPPER\nUSAGE\nUSER\nUSING\nVALUE\nVALUES\nVar\nVARBINARY\nVARCHAR\nVarP\nVARYING\nVIEW\nWHEN\nWHENEVER\nWHERE\nWITH\nWORK\nXor\nYEAR\nYESNO\nZONE";

			// The semicolon is given to the language as its terminator character.
			jalvabex.TerminatorChar = ";";

			// انتخاب نوع برجسته سازی: برجسته سازی نحوی برای زبان های 
			// برنامه نویسی اعمال می گردد
			// در نوع برجسته سازی زبان تخصیص یافته استفاده می گردد
			jalvabex.Style = CodeMax.cmLangStyle.cmStyleSyntax; 

			// This name must match the string assigned to axCodeMax1.Language below, or the editor
			// will not use this keyword set.
			globals.RegisterLanguage("JalvabexSQL", jalvabex);

			// This assignment comes after RegisterLanguage so the name already refers to a
			// registered language.
			axCodeMax1.Language = "JalvabexSQL";

			// نمایش خط شماره گذاری شده
			axCodeMax1.LineNumbering = true; 

			// تغییر آغاز شماره گذاری
			axCodeMax1.LineNumberStart = 0;  

			axCodeMax1.ColorSyntax = true; 

			axCodeMax1.LineNumberStyle = CodeMax.cmLineNumStyle.cmDecimal ;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The disposing argument is true only on an explicit Dispose call, and only then are
			// managed components released.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
    
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CodeMaxCtl));
            this.axCodeMax1 = new AxCodeMax.AxCodeMax();
            ((System.ComponentModel.ISupportInitialize)(this.axCodeMax1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCodeMax1
            // 
            this.axCodeMax1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axCodeMax1.Name = "axCodeMax1";
            this.axCodeMax1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCodeMax1.OcxState")));
            this.axCodeMax1.Size = new System.Drawing.Size(150, 150);
            this.axCodeMax1.TabIndex = 0;
            // 
            // CodeMaxCtl
            // 
            this.AllowDrop = true;
            this.AutoScroll = true;
            this.axCodeMax1.Focus();

            this.Controls.AddRange(new System.Windows.Forms.Control[] {this.axCodeMax1});
            this.Name = "CodeMaxCtl";
            ((System.ComponentModel.ISupportInitialize)(this.axCodeMax1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The count is read live from the editor on each call, so it reflects any edits made since
        /// the last call.
        /// </summary>
        public int GetLinesCount()
        {
            return this.axCodeMax1.LineCount ;
        }

        /// <summary>
        /// The count is read once, then each line is fetched by zero-based index. For example, 3
        /// lines give indexes 0, 1 and 2. An editor with no lines returns an empty array.
        /// </summary>
        public string[] GetLines()
        {

            int lines = this.axCodeMax1.LineCount ;
            string []result = new string[lines];

            for(int i=0;i<lines;i++)
            {
                result[i] = this.axCodeMax1.GetLine(i);
            }
            return result;
        }

        public string  GetLine(int line)
        {
            return this.axCodeMax1.GetLine(line);
        }
		
		/// <summary>
		/// The array is created and filled by the ActiveX control and is handed back to the caller
		/// unchanged.
		/// </summary>
		public void GetAllBookmarks(out Array bookmarks)
		{
			this.axCodeMax1.GetAllBookmarks(out bookmarks);
		}

        /// <summary>
        /// Both accessors go directly to the editor with no caching, so reads always see the
        /// control's current value.
        /// </summary>
        public int HighlightedLine
        {
            set
            {
                this.axCodeMax1.HighlightedLine = value ;
            }

            get
            {
                return this.axCodeMax1.HighlightedLine ;
            }
        }
		
		public bool Modified
		{
			set
			{
				this.axCodeMax1.Modified = value ;
			}

			get
			{
				return this.axCodeMax1.Modified ;
			}
		}

        public int TextLength
        {
            get
            {
                return this.axCodeMax1.TextLength ;
            }
        }

		/// <summary>
		/// This lowercase property is separate from the inherited Control.Text of the user control.
		/// Setting Text on this wrapper does not change the editor's contents; only this property
		/// does.
		/// </summary>
		public string text
		{
			set
			{
				this.axCodeMax1.Text = value;
			}
			get
			{
				return this.axCodeMax1.Text ;
			}
		}
	}


}
