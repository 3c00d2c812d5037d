/*
 * Provides a notes editor built on one multiline text box. On its first successful paint, the box
 * gets a header with the clerk's name and the time above the existing notes. While typing, a line
 * that has reached 80 characters pushes its last word onto a new line. When focus leaves, the
 * whole text is rewritten so long lines are wrapped near 80 characters and joined by '\n'. The
 * bLoaded flag makes Paint add the header once.
 */
using System;
using System.Windows.Forms;


namespace GalvoZa.PatientReg
{
	public class DRegNotesEdit : UserControl
	{
        private System.Windows.Forms.TextBox AGGRGINF;
        /// <summary>
        /// Stays false until timeStamp completes, and while it is false every Paint retries the
        /// stamp and the caret placement.
        /// </summary>
        private bool bLoaded = false;
        private System.ComponentModel.IContainer components = null;


		public DRegNotesEdit()
		{
            InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Word wrap is off and Courier New is fixed-width, so the 80-character limits below match
        /// a visible column and each Lines entry is one real line.
        /// </summary>
        private void InitializeComponent()
        {
            this.AGGRGINF = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // AGGRGINF
            // 
            this.AGGRGINF.AcceptsReturn = true;
            this.AGGRGINF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AGGRGINF.Location = new System.Drawing.Point(0, 0);
            this.AGGRGINF.Multiline = true;
            this.AGGRGINF.Name = "AGGRGINF";
            this.AGGRGINF.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AGGRGINF.Size = new System.Drawing.Size(876, 434);
            this.AGGRGINF.TabIndex = 101;
            this.AGGRGINF.WordWrap = false;
            this.AGGRGINF.TextChanged += new System.EventHandler(this.AGGRGINF_TextChanged);
            this.AGGRGINF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AGGRGINF_KeyDown);
            this.AGGRGINF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AGGRGINF_KeyPress);
            // 
            // DRegNotesEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.AGGRGINF);
            this.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DRegNotesEdit";
            this.Size = new System.Drawing.Size(876, 434);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DRegNotesEdit_Paint);
            this.Leave += new System.EventHandler(this.DRegNotesEdit_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The clerk name is read as 'LAST,FIRST', so 'ABC,DEF' gives the header 'DEF A ' plus the
        /// local time. A name without a comma makes arrClerk[1] throw, the empty catch swallows it,
        /// and bLoaded stays false.
        /// </summary>
        private void timeStamp()
        {
            try
            {
                string clerk = PatientRegDocumentManager.Current.RemoteSession.User.Name;
                string[] arrClerk = clerk.Split(',');
                string lastInit = arrClerk[0].Substring(0, 1);
                string firstName = arrClerk[1];

                string strDate = System.DateTime.Now.ToString();

                // Blank text, or text holding only '\r\r\n', gets just the header followed by a
                // blank line.
                if (AGGRGINF.Text.ToString() == "" || AGGRGINF.Text == "\r\r\n")
                {
                    AGGRGINF.Text = firstName + " " + lastInit + " " + strDate ;
                    AGGRGINF.AppendText("\r\n\r\n");
                }
                else
                {
                    // Existing notes are normalised by dropping every '\r' and turning each '\n'
                    // into '\r\n', so 'a\r\r\nb' becomes 'a\r\nb'. They then go under the new
                    // header and a blank line, so the newest stamp sits on top.
                    char charstr = '\n';
                    string strNote = AGGRGINF.Text.Replace("\r", "");
                    strNote = strNote.Replace(charstr.ToString(), "\r\n");
                    AGGRGINF.Text = "";
                    AGGRGINF.Text = firstName + " " + lastInit + " " + strDate ;
                    AGGRGINF.AppendText("\r\n\r\n");
                    AGGRGINF.AppendText(strNote);       
                }

                bLoaded = true;

            }
            catch
            { }
        }


        /// <summary>
        /// Rebuilds the text line by line using '\n' only. Lines of 80 characters or fewer are
        /// copied as they are, and longer lines are cut into pieces that preferably end right after
        /// a word.
        /// </summary>
        private void ModifyNotesTextForSave()
        {
            string strModifiedText = String.Empty; // '\n' delimeters between each line, even if they are blank lines
            int breakPoint = 80;

            string AGGRGINFText = AGGRGINF.Text.ToString().Replace("\r", "");

            string[] arrOfLines = AGGRGINFText.Split('\n');


            for (int i = 0; i <= arrOfLines.GetUpperBound(0); i++ )
            {
                // A final empty element comes from text that ends in a newline, and it is dropped
                // so no extra blank line is added.
                if (i == arrOfLines.GetUpperBound(0) && arrOfLines[i].ToString() == string.Empty)
                    break;

                string line = arrOfLines[i].ToString();
                int lengthOfLine = line.Length;

                if (lengthOfLine > breakPoint)
                {
                    // currIndex stays one past currentStartIndex, so the test below is true once
                    // 80 or fewer characters remain, and that remainder is emitted whole.
                    int currIndex = 1;
                    int currentStartIndex = 0;
                    int wrapSize = 0;
                    string strWrappedLine = String.Empty;
                    while (currIndex < lengthOfLine)
                    {
                        if ((currIndex + breakPoint) > lengthOfLine)
                        {
                            wrapSize = lengthOfLine - currentStartIndex;
                        }
                        else
                            wrapSize = breakPoint;


                        // The remaining piece, when it fits in 80, is emitted whole and ends the loop.
                        if (currentStartIndex + wrapSize == lengthOfLine)
                        {
                            strWrappedLine += String.Concat(line.Substring(currentStartIndex, wrapSize), '\n');
                            currIndex = lengthOfLine;
                            currentStartIndex = currIndex - 1;
                            continue;
                        }

                        // Shrinks wrapSize from 80 until the character after the piece is a space,
                        // then emits the piece together with that space. A piece without a space
                        // is cut where it stands. For example, 100 characters with spaces at 60
                        // and 70 give a first piece of 71 characters, then the last 29 characters.
                        while (wrapSize > 0)
                        {
                            if (!line.Substring(currentStartIndex, wrapSize).Contains(" "))
                            {
                                strWrappedLine += String.Concat(line.Substring(currentStartIndex, wrapSize), '\n');
                                currIndex += wrapSize;
                                currentStartIndex = currIndex - 1;
                                break;
                            }
                            else
                            {
                                string charTest = line.Substring(currentStartIndex + wrapSize, 1);

                                if (charTest == " ")
                                {
                                    // A space found when the piece is down to 10 characters ends
                                    // the piece without taking that space.
                                    if (wrapSize == 10)
                                    {
                                        strWrappedLine += String.Concat(line.Substring(currentStartIndex, wrapSize), '\n');
                                        currIndex += wrapSize;
                                        currentStartIndex = currIndex - 1;
                                        break;
                                    }
                                    else
                                        wrapSize += 1;
                                    strWrappedLine += String.Concat(line.Substring(currentStartIndex, wrapSize), '\n');
                                    currIndex += wrapSize;
                                    currentStartIndex = currIndex - 1;
                                    break;
                                }
                                else
                                    wrapSize -= 1;
                            }
                                                        
                        }
                        // Reached only when the piece shrinks to nothing, for example when its
                        // first character is its only space. A hard 80-character slice is then
                        // taken, and it fits because more than 80 characters remain.
                        if (wrapSize == 0)
                        {
                            strWrappedLine += String.Concat(line.Substring(currentStartIndex, breakPoint), '\n');
                            currIndex += breakPoint;
                            currentStartIndex = currIndex - 1;
                        }
                    }
                    strModifiedText += strWrappedLine.ToString();
                }
                else
                {
                    string strAdjline = String.Concat(line.ToString(), '\n');
                    strModifiedText += strAdjline;
                }
                               
            }

            AGGRGINF.Text = strModifiedText;

        }

        /// <summary>
        /// Stamps the notes, puts the caret at the end of the header line and sends Down, so typing
        /// starts on the blank line below the header.
        /// </summary>
        private void DRegNotesEdit_Paint(object sender, PaintEventArgs e)
        {
            
            if (!bLoaded)
            {
                timeStamp();
                AGGRGINF.SelectionStart = AGGRGINF.Lines[0].Length;
                SendKeys.Send("{Down}"); //sets the cursor in front of the text
                AGGRGINF.Focus();
            }
           
        }

        private void AGGRGINF_TextChanged(object sender, EventArgs e)
        {
            AGGRGINF.AcceptsReturn = true;
        }

        private void AGGRGINF_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Get the current box size's break point
            //break out the text to an array of strings
            //check which array value the caret is in
            //count the number of characters encapsulated

            try
            {
                if (AGGRGINF.Text.Length > 0)
                {
                    int breakPoint = 80;
                    int start = AGGRGINF.GetFirstCharIndexOfCurrentLine(); 
                    int currLine = AGGRGINF.GetLineFromCharIndex(start); //gets the current line number
                    int lengthOfLine = AGGRGINF.Lines[currLine].Length; //gets the current line's length

                    int currLineIndex = 0;
                    int newLineSize = 0;
                    int newStartPoint = 0;

                    // Acts only once the caret's line already has 80 or more characters. The
                    // characters '(', Backspace, Enter and '\n' pass through unchanged.
                    if (AGGRGINF.Lines[currLine].Length > breakPoint - 1)
                    {
                        if (e.KeyChar != '(' && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Enter && e.KeyChar.ToString() != "\n")
                        {
                            string currString = AGGRGINF.Lines[currLine];
                            string cKeyChar = e.KeyChar.ToString();

                            // A line with no space is broken at the caret: the typed key becomes
                            // Enter, and the original character is resent so it lands on the new
                            // line.
                            if (!currString.Contains(" "))
                            {

                                e.KeyChar = (char)Keys.Enter;
                                SendKeys.Send(cKeyChar);
                               
                            }
                            else
                            {
                                // The caret moves just past the last space and the key becomes
                                // Enter, which moves the last word down. END and the retyped
                                // character follow. For example, with the last space at 74 on an
                                // 80-character line, the 5-character tail moves down and the new
                                // character ends it.
                                currLineIndex = currString.LastIndexOf(" ");
                                newLineSize = currString.Length - currLineIndex;
                                newStartPoint = start + currLineIndex + 1;
                            
                                AGGRGINF.SelectionStart = newStartPoint;
                                AGGRGINF.ScrollToCaret();
                                e.KeyChar = (char)Keys.Enter;
                                SendKeys.Send("{END}");
                                SendKeys.Send(cKeyChar);
                            }

                        }
                    }
                }
            }
            catch 
            { }
        }

        private void AGGRGINF_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Rewrapping runs every time focus leaves the control, so afterwards the box holds the
        /// '\n'-joined form.
        /// </summary>
        private void DRegNotesEdit_Leave(object sender, EventArgs e)
        {
            ModifyNotesTextForSave();
        }
	}
}
