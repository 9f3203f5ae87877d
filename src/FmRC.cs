/*
 * Shows a read-only list of Story.txt entries that have come due for reservation but are not yet
 * marked as reserved. On load the form parses each comma-separated line of the file into string
 * tables and keeps rows whose date and time fields form a real moment. It then adds a row when
 * today is no earlier than eight days before that moment and either the three channel flags are
 * all False or the fourth flag is False. Each row added becomes 14 read-only text boxes and 4
 * non-clickable check boxes on pnlStory, coloured by weekday. The panel and the form are then
 * resized to fit the row count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace TTRec録画予約表作成ソフト
{
	public partial class FmRC : Form
    {	DateTime[] FirstDay;
		/// <summary>
		/// FirstDay and weekNumber are indexed by display row (1 to NOT), not by file line, and
		/// each slot is filled only when that row is shown.
		/// </summary>
		int[] weekNumber;
        /// <summary>
        /// StoryR is [column, file line]. Columns 1–14 follow the header order ch1, ch2, ch3, T##,
        /// 頭, keyword, 話数, 休数, 初回年, 月, 日, 時, 分, 曜. Index 0 on both axes is unused, and the reader
        /// never fills column 14.
        /// </summary>
        string[,] StoryR;
        /// <summary>
        /// StoryG holds four flags as the strings "True" or "False". Flags 1–3 back the ch1–ch3
        /// check boxes and flag 4 backs the BD check box.
        /// </summary>
        string[,] StoryG;
        /// <summary>
        /// StoryP and StoryC are [column, display row], holding the controls built for each row
        /// shown.
        /// </summary>
        TextBox[,] StoryP;
        CheckBox[,] StoryC;
        /// <summary>
        /// Highest file line whose keyword column is non-empty, or 0 when no line has one; it sizes
        /// the per-row arrays.
        /// </summary>
        int StoryNameExitMaxGyou = 0;

        public FmRC()
        {
            InitializeComponent();
        }

        private void FmRC_Load(object sender, EventArgs e)
		{   DesktopLocation = new Point(0, 0);
			Size = new Size(680, 988);
			
            cmdNonReserveListClose.Location = new Point(575, 1);
            cmdNonReserveListClose.Size = new Size(56, 19);
            pnlStory.Size = new Size(690, 560);

            StoryR = new string[15, 151];
            StoryG = new string[4 + 1, 151];

			
            {
                string SR1_Name;
                SR1_Name = Application.StartupPath + "/Story.txt" ;
                // Story.txt is read as Shift_JIS text.
                var textEncoding = Encoding.GetEncoding("Shift_JIS");
                using var f = new StreamReader(SR1_Name, textEncoding);
                string LI;
                int N = 0;
                int K = 0;
                string MJ = "";
                // Characters gather in MJ until a comma closes a field, and K counts the fields. A
                // field longer than its limit is dropped, leaving that slot null. An empty line
                // stores nothing.
                while (f.Peek() >= 0)
                {
                    LI = f.ReadLine();
                    N++;
                    MJ = "";
                    K = 0;
                    for (int I = 0; I <= LI.Length - 1; I++)
                    {
                        if (LI.Substring(I, 1) == ",")
                        {
                            K++;
                            switch (K)
                            {
								// Field 1 goes to the keyword (column 6). Fields 2–4 go to 話数, 休数
								// and 初回年 (columns 7–9), and fields 5–8 go to month, day, hour and
								// minute (columns 10–13).
								case 1:
									if (!(MJ.Length > 150)){StoryR[K + 5, N] = MJ;} ;
									MJ = "";
									break ;
								case 2: case 3: case 4:
									if (!(MJ.Length > 4)) { StoryR[K + 5, N] = MJ; } ;
									MJ = "";
									break ;
								case 5: case 6: case 7: case 8:
									if (!(MJ.Length >2)) { StoryR[K + 5, N] = MJ; } ;
									MJ = "";
									break ;
								// Flag fields are normalised: any text other than exactly "True",
								// including an empty field, is stored as "False".
								case 9:
									if (MJ != "True") { MJ = "False"; };
									StoryG[1, N] = MJ;
									MJ = "";
									break ;
								case 10:
									if (MJ != "True") { MJ = "False"; };
									StoryG[4, N] = MJ;
									MJ = "";
									break ;
								// Fields 11–14 go to columns 1, 4, 2 and 3 in that order, so the
								// file order differs from the display order; field 15 goes to 頭.
								case 11:
									if (!(MJ.Length > 3)) { StoryR[1, N] = MJ; };
									MJ = "";
									break ;
								case 12:
									if (!(MJ.Length > 3)) { StoryR[4, N] = MJ; };
									MJ = "";
									break ;
								case 13:
									if (!(MJ.Length > 3)) { StoryR[2, N] = MJ; };
									MJ = "";
									break ;
								case 14:
									if (!(MJ.Length > 3)) { StoryR[3, N] = MJ; };
									MJ = "";
									break ;
								case 15:
									if (!(MJ.Length > 1)) { StoryR[5, N] = MJ; };
									MJ = "";
									break ;
								case 16: 
									if (MJ != "True") { MJ = "False"; };
									StoryG[2, N] = MJ;
								    MJ = "";
									break ;
								case 17:
									if (MJ != "True") { MJ = "False"; };
									StoryG[3, N] = MJ;
									MJ = "";
									break ;
							}
                        }
                        else if (I == LI.Length - 1)
                        {
                            MJ = MJ + LI.Substring(I, 1);
                            K++;
                            switch (K)
                            {
                                case 1:
                                    if (!(MJ.Length > 150)) { StoryR[K + 5, N] = MJ; } ;
                                    MJ = "";
                                    break;
                                case 2: case 3: case 4:
                                    if (!(MJ.Length > 4)) { StoryR[K + 5, N] = MJ; } ;
                                    MJ = "";
                                    break;
                                case 5: case 6: case 7: case 8:
                                    if (!(MJ.Length > 2)) { StoryR[K + 5, N] = MJ; } ;
                                    MJ = "";
                                    break;
                                case 9: case 10:
                                    if (MJ != "True") { MJ = "False"; };
                                    // Field 9 becomes flag 1 and field 10 becomes flag 4, as in
                                    // the comma branch.
                                    StoryG[K == 9 ? 1 : 4, N] = MJ;
                                    MJ = "";
                                    break;
                                case 11:
                                    if (!(MJ.Length > 3)) { StoryR[1, N] = MJ; };
                                    MJ = "";
                                    break;
                                case 12:
                                    if (!(MJ.Length > 3)) { StoryR[4, N] = MJ; };
                                    MJ = "";
                                    break;
                                case 13:
                                    if (!(MJ.Length > 3)) { StoryR[2, N] = MJ; };
                                    MJ = "";
                                    break;
                                case 14:
                                    if (!(MJ.Length > 3)) { StoryR[3, N] = MJ; };
                                    MJ = "";
                                    break;
                                case 15:
                                    if (!(MJ.Length > 1)) { StoryR[5, N] = MJ; };
                                    MJ = "";
                                    break;
                                case 16:
                                    if (MJ != "True") { MJ = "False"; };
                                    StoryG[2, N] = MJ;
                                    MJ = "";
                                    break;
                                case 17:
                                    if (MJ != "True") { MJ = "False"; };
                                    StoryG[3, N] = MJ;
                                    MJ = "";
                                    break;
                            }
                        }
                        else
                        {
                            MJ = MJ + LI.Substring(I, 1);
                        }
                    }
                    
                } ;
				f.Close();
            } ;
            // Scans downward for the last keyword line; setting N to 1 makes the N-- step end the
            // loop right after the first hit.
            for (int N = 150; N >= 1; N--)
				if (!string.IsNullOrEmpty(StoryR[6,N]))
				{
					StoryNameExitMaxGyou = N ;
					N = 1;
				}
			
			// NOT can never exceed G, and G never exceeds this bound, so sizing the arrays by the
			// last keyword line is enough for every display row.
			FirstDay = new DateTime[StoryNameExitMaxGyou + 1];
			weekNumber = new int[StoryNameExitMaxGyou + 1];

			StoryP = new TextBox[15, StoryNameExitMaxGyou+1];
			StoryC = new CheckBox[5, StoryNameExitMaxGyou + 1];

			// Header labels sit on the form while the boxes sit in pnlStory at x 10, so these Left
			// values place each label over its column; the PC label is hidden.
			Label31.Left = 18;
			Label32.Left = 59;
			Label33.Left = 100;
			Label34.Left = 130;
			Label35.Left = 163;
			Label36.Left = 185;
			Label37.Left = 445;
			Label38.Left = 474;
			Label39.Left = 501;
			Label40.Left = 541;
			Label41.Left = 557;
			Label42.Left = 576;
			Label43.Left = 595;
			Label44.Left = 614;
			Label45.Visible = false;
			Label46.Left = 630;
			
			int NOT = 0;
			for (int G = 1; G <= StoryNameExitMaxGyou; G++) 
			{  int WashiOK = 0;
				
			   // A row needs a keyword plus year, month, day, hour and minute, and int.Parse
			   // throws when any of them holds non-digits. The day limit is found by checking
			   // whether day 28, 29, 30 or 31 is the month's last day, which is true when
			   // AddDays(1) changes the month. In February of a common year, 28 becomes March 1,
			   // so the day must be 1–28. In a 30-day month, 28 and 29 stay in the month but 30
			   // moves on, so the day must be 1–30.
			   if (!string.IsNullOrEmpty(StoryR[6, G]) & !string.IsNullOrEmpty(StoryR[9,G]) & !string.IsNullOrEmpty(StoryR[10, G]) & !string.IsNullOrEmpty(StoryR[11, G])
                  & !string.IsNullOrEmpty(StoryR[12, G]) & !string.IsNullOrEmpty(StoryR[13, G]))
			   {   if (int.Parse(StoryR[9,G]) >= 1 & int.Parse(StoryR[9,G]) <= 9999
                   & int.Parse(StoryR[10,G]) >= 1 & int.Parse(StoryR[10,G]) <= 12
                   & int.Parse(StoryR[12, G]) >= 0 & int.Parse(StoryR[12, G]) <= 23
                   & int.Parse(StoryR[13, G]) >= 0 & int.Parse(StoryR[13, G]) <= 59)
			       {  if (new DateTime(int.Parse(StoryR[9,G]), int.Parse(StoryR[10, G]), 28, 0, 0, 0).Month
				        != new DateTime(int.Parse(StoryR[9,G]), int.Parse(StoryR[10, G]), 28, 0, 0, 0).AddDays(1).Month)
				   {  if(int.Parse(StoryR[11,G])>= 1 &  int.Parse(StoryR[11,G])<= 28)
					  { WashiOK = 1;}
				   }
				   else 
                   {  if (new DateTime(int.Parse(StoryR[9,G]), int.Parse(StoryR[10, G]), 29, 0, 0, 0).Month
		        	    != new DateTime(int.Parse(StoryR[9,G]), int.Parse(StoryR[10, G]), 29, 0, 0, 0).AddDays(1).Month)
		        	   {  if(int.Parse(StoryR[11,G])>= 1 &  int.Parse(StoryR[11,G])<= 29)
	        			  { WashiOK = 1;}
		        	   }
		        	   else 
                       {  if (new DateTime(int.Parse(StoryR[9, G]), int.Parse(StoryR[10, G]), 30, 0, 0, 0).Month
				                    != new DateTime(int.Parse(StoryR[9, G]), int.Parse(StoryR[10, G]), 30, 0, 0, 0).AddDays(1).Month)
				           {   if(int.Parse(StoryR[11,G])>=1 &  int.Parse(StoryR[11,G])<= 30)
					          { WashiOK = 1;}
			               }
		        	        else 
                           {  if (new DateTime(int.Parse(StoryR[9, G]), int.Parse(StoryR[10, G]), 31, 0, 0, 0).Month
		        		                != new DateTime(int.Parse(StoryR[9, G]), int.Parse(StoryR[10, G]), 31, 0, 0, 0).AddDays(1).Month)
		        		       {   if(int.Parse(StoryR[11,G])>=1 &  int.Parse(StoryR[11,G])<= 31)
			        			  { WashiOK = 1;}
		        		       }
		        	        }
		        	   }
		           }
		          
				   // Since & binds tighter than ||, this reads (due and flags 1–3 all False) or
				   // (due and flag 4 False). "Due" compares today's midnight with the start minus
				   // 8 days. A 21:00 start on day D gives D−8 at 21:00, which today's midnight
				   // first reaches on D−7.
				   if(WashiOK == 1)
				   {   if (new DateTime(DateTime.Now.Year, DateTime.Now.Month,DateTime.Now.Day, 0, 0, 0) >= new DateTime(int.Parse(StoryR[9,G]), int.Parse(StoryR[10, G]), int.Parse(StoryR[11, G]), int.Parse(StoryR[12, G]), int.Parse(StoryR[13,G]), 0).AddDays(-8)
					       & StoryG[1, G] == "False" & StoryG[2, G] == "False" & StoryG[3, G] == "False"
						   || new DateTime(DateTime.Now.Year, DateTime.Now.Month,DateTime.Now.Day, 0, 0, 0) >= new DateTime(int.Parse(StoryR[9,G]), int.Parse(StoryR[10, G]), int.Parse(StoryR[11, G]), int.Parse(StoryR[12, G]), int.Parse(StoryR[13,G]), 0).AddDays(-8)
						   & StoryG[4, G] == "False" )
					   {   NOT++;
					       // Top is (NOT−1)*18 within the panel, so rows stack 18 px apart
					       // starting at 0. The numeric columns are right-aligned.
					       for (int K = 1; K <= 14; K++)
					       {   StoryP[K, NOT] = new TextBox();
						       StoryP[K, NOT].Text = StoryR[K, G];
						       StoryP[K, NOT].Top = 45 + (NOT - 1) * 18 - 45;
						       StoryP[K, NOT].Font = new Font("Arial", 8);
						       StoryP[K, NOT].Padding = new Padding(0, 0, 0, 0);
						       StoryP[K, NOT].ReadOnly = true;
						       if (K == 1 | K == 2 | K == 3 | K == 7 | K == 8 | K == 9 | K == 10 | K == 11 | K == 12 | K == 13)
						       {
							       StoryP[K, NOT].TextAlign = HorizontalAlignment.Right;
						       }else {
							       StoryP[K, NOT].TextAlign = HorizontalAlignment.Left;
						       }
					       };
					       // The keyword is shown with full-width letters, digits and symbols
					       // narrowed.
					       StoryP[6, NOT].Text = abc123ToHankaku (StoryP[6, NOT].Text);
					       // With AutoCheck off, clicks leave a box unchanged, so each box only
					       // mirrors its StoryG flag.
					       for (int K = 1; K <= 4; K++)
					       {   StoryC[K, NOT] = new CheckBox();
						       StoryC[K, NOT].Font = new Font("Arial", 8);
						       // The extra 4 px lowers each check box slightly within its 18 px
						       // row.
						       StoryC[K, NOT].Top = 47 + (NOT - 1) * 18 - 47 + 4;
						       StoryC[K, NOT].AutoCheck = false;
						       if (StoryG[K, G] == "True"){
						   	       StoryC[K, NOT].Checked = true;
							    }else {
							       StoryC[K, NOT].Checked = false;
							    }
					       };
					       // These widths and Left values keep the 14 boxes and 4 check boxes
					       // lined up under the header labels placed earlier.
					       StoryP[1, NOT].Size = new Size(27, 17);
					       StoryP[2, NOT].Size = new Size(27, 17);
					       StoryP[3, NOT].Size = new Size(27, 17);
					       StoryP[4, NOT].Size = new Size(27, 17);
					       StoryP[5, NOT].Size = new Size(17, 17);
					       StoryP[6, NOT].Size = new Size(270, 17);
					       StoryP[7, NOT].Size = new Size(27, 17);
					       StoryP[8, NOT].Size = new Size(27, 17);
					       StoryP[9, NOT].Size = new Size(35, 17);
					       StoryP[10,NOT].Size = new Size(19, 17);
					       StoryP[11,NOT].Size = new Size(19, 17);
					       StoryP[12,NOT].Size = new Size(19, 17);
					       StoryP[13,NOT].Size = new Size(19, 17);
					       StoryP[14,NOT].Size = new Size(17, 17);

					       StoryC[1, NOT].Size = new Size(14, 17);
					       StoryC[2, NOT].Size = new Size(14, 17);
					       StoryC[3, NOT].Size = new Size(14, 17);
					       StoryC[4, NOT].Size = new Size(14, 17);

					       StoryP[1, NOT].Left = 0;
					       StoryP[2, NOT].Left = 41;
					       StoryP[3, NOT].Left = 82;
					       StoryP[4, NOT].Left = 123;
					       StoryP[5, NOT].Left = 150;
					       StoryP[6, NOT].Left = 167;
					       StoryP[7, NOT].Left = 437;
					       StoryP[8, NOT].Left = 464;
					       StoryP[9, NOT].Left = 491;
					       StoryP[10, NOT].Left = 526;
					       StoryP[11, NOT].Left = 545;
					       StoryP[12, NOT].Left = 564;
					       StoryP[13, NOT].Left = 583;
					       StoryP[14, NOT].Left = 602;
					       StoryC[1, NOT].Left = 27;
					       StoryC[2, NOT].Left = 68;
					       StoryC[3, NOT].Left = 109;
					       StoryC[4, NOT].Left = 619;

					       // MaxLength limits only typed input, and column 14 keeps the default.
					       StoryP[1, NOT].MaxLength = 3;
					       StoryP[2, NOT].MaxLength = 3;
					       StoryP[3, NOT].MaxLength = 3;
					       StoryP[4, NOT].MaxLength = 3;
					       StoryP[5, NOT].MaxLength = 1;
					       StoryP[6, NOT].MaxLength = 50;
					       StoryP[7, NOT].MaxLength = 4;
					       StoryP[8, NOT].MaxLength = 4;
					       StoryP[9, NOT].MaxLength = 4;
					       StoryP[10,NOT].MaxLength =2;
					       StoryP[11,NOT].MaxLength =2;
					       StoryP[12,NOT].MaxLength =2;
					       StoryP[13,NOT].MaxLength =2;
					       // Control names carry the file line G, not the display row NOT.
					       for (int K = 1; K <= 14; K++)
					       {   StoryP[K, NOT].Name = "StoryP " + K.ToString() + " " + G.ToString();
						       this.pnlStory.Controls.Add(StoryP[K, NOT]);
					       }
					       for (int K = 1; K <= 4; K++)
					       {   StoryC[K, NOT].Name = "StoryC " + K.ToString() + " " + G.ToString();
						       this.pnlStory.Controls.Add(StoryC[K, NOT]);
					       };
					       // The fields were already validated above, so this date parse succeeds;
					       // the time of day is dropped.
					       FirstDay[NOT] = new DateTime(int.Parse(StoryP[9, NOT].Text), int.Parse(StoryP[10, NOT].Text), int.Parse(StoryP[11, NOT].Text), 0, 0, 0);
					       weekNumber[NOT] = (int)FirstDay[NOT].DayOfWeek;
					       // DayOfWeek counts Sunday as 0, which matches the first character of
					       // the string. For example, 3 picks 水. This fills column 14, which the
					       // reader leaves empty.
					       StoryP[14, NOT].Text = "日月火水木金土".Substring(weekNumber[NOT], 1);
					       // Every box in the row gets the weekday's colour; for example, a
					       // Wednesday row is all LightCyan.
					       for (int K = 1; K <= 14; K++)
					       {  switch(FirstDay[NOT].DayOfWeek)
					          {  case DayOfWeek.Sunday:
							        StoryP[K, NOT].BackColor = Color.Yellow;
							        break;
						          case DayOfWeek.Monday:
						        	StoryP[K, NOT].BackColor = Color.Plum;
							        break ;
						          case DayOfWeek.Tuesday:
						        	StoryP[K, NOT].BackColor = Color.FromArgb(255, 192, 192);
							        break ;
						          case DayOfWeek.Wednesday:
						        	StoryP[K, NOT].BackColor = Color.LightCyan;
							        break;
						          case DayOfWeek.Thursday:
						        	StoryP[K, NOT].BackColor = Color.LightGreen;
							         break;
						          case DayOfWeek.Friday:
						        	StoryP[K, NOT].BackColor = Color.Gold;
							        break;
						          case DayOfWeek.Saturday:
						        	StoryP[K, NOT].BackColor = Color.Khaki;
							        break;
					           }
						      
					       };
				       }
				    }
			   }
		    }
		    }
		    // Five rows give a panel 97 px high and a form 187 px high. The 978 cap is reached at
		    // 54 rows. The form's designer limits of 188 and 988 px also bound the final height,
		    // so an empty list still leaves a 188 px form.
		    int WZ = NOT * 18 + 7; 
		    if (WZ >= 978) WZ = 978;
		    pnlStory.Size = new Size(650, WZ);
		    int WZY = 45 + WZ + 45;
 		    Size = new Size(700, WZY);
		}
		/// <summary>
		/// Finds runs of full-width digits, Latin letters, colon, hyphen-minus and ideographic
		/// space, and converts each run through myReplacer, so 第１２話 becomes 第12話.
		/// </summary>
		private static string abc123ToHankaku(string s)
        {
		   Regex reg = new Regex("[０-９Ａ-Ｚａ-ｚ：－　]+");
		   string result = reg.Replace(s, new MatchEvaluator(myReplacer));
		   return result;
	    }

        /// <summary>
        /// Only the matched run is narrowed; locale 0 selects the default locale for StrConv.
        /// </summary>
        private static string myReplacer(Match m)
        {
			return Strings.StrConv(m.Value, VbStrConv.Narrow, 0);
		}

        /// <summary>
        /// Closing the form discards every control built during load.
        /// </summary>
        private void cmdNonReserveListClose_Click(object sender, EventArgs e)
        { 	Close();
        }

        private void pnlStory_Paint(object sender, PaintEventArgs e)
        {
            
        }

       
    }
}
