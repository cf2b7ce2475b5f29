/*
 * Runs a full-screen boss-fight display. At load it reads life thresholds, a starting life and
 * card weights from config.txt, finds the matching boss and card images under image/, and sizes
 * the controls to the maximized window. Key presses then drive it: Space draws a weighted random
 * card and shows it over the boss, Enter slides that card onto the card slot and takes one life, U
 * and D add or take one life, and Esc asks before exiting. Life, thresholds and image paths are
 * fields shared by all methods, and LifeChange swaps the boss picture whenever life enters another
 * threshold band. Any config or image error shows a message and ends the process with exit code 1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RaidBattle
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form1 : System.Windows.Forms.Form{
            /// <summary>
            /// Life thresholds: index 1 is MaxHP and 2 to 5 are lower stage bounds, kept
            /// non-increasing by ReadConfigFile; index 0 is never used. Life above trsHP[k+1] and
            /// at most trsHP[k] shows boss stage k.
            /// </summary>
            uint[] trsHP = new uint[6];
            /// <summary>
            /// Current life; once loaded it stays between 0 and trsHP[1].
            /// </summary>
            uint curHP = 0;
            /// <summary>
            /// Draw weights for cards 1 to 9; index 0 is unused, and a card with weight 0 is never
            /// drawn and needs no image.
            /// </summary>
            uint[] cardRate = new uint[10];
            /// <summary>
            /// Sum of weights 1 to 9, the exclusive upper bound of the random draw.
            /// </summary>
            uint cardRateSum = 0;
            /// <summary>
            /// Card picked by the last CardDraw, read by CardShow and again by CardMove.
            /// </summary>
            uint cardNo = 1;

            /// <summary>
            /// Boss image paths: 1 to 5 per life stage and 6 for zero life; a stage that can never
            /// be reached holds "".
            /// </summary>
            string[] bossPath = new string[7];
            string[] cardPath = new string[10];
            /// <summary>
            /// Paths are folder + prefix + number + extension, relative to the working directory;
            /// for boss stage 3 the first name tried is image/boss03.png.
            /// </summary>
            const string grpFolder = "image/";
            const string bossFile = "boss0";
            const string cardFile = "card0";

            /// <summary>
            /// Pixel size of the stage-1 boss image, set in LoadImageFile; AdjustPictureBox uses
            /// only their ratio.
            /// </summary>
            int bossWidthDef;
            int bossHeightDef;
            /// <summary>
            /// Card size at the reference scale, equal to PBCard's designer size; every card slot
            /// keeps this 546:762 ratio.
            /// </summary>
            const int cardWidthDef = 546;
            const int cardHeightDef = 762;
            const int hp1HeightDef = 45; // LabelHP1のデフォルトの高さ
            const int hp2HeightDef = 75; // LabelHP2のデフォルトの高さ
            const int cardBottomBorderDef = 118; // PBCardの下の余白のデフォルト値
            const int borderDef = 6; // LabelHP2の下の余白のデフォルト値

            /// <summary>
            /// Handlers are attached before InitializeComponent; Load fires later, when the form is
            /// first shown, so the controls exist by then.
            /// </summary>
            public Form1()
            {
                Load += new EventHandler(Form1_Load);
                this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form1_KeyPress);
                // この呼び出しは、Windows フォーム デザイナで必要です。
                InitializeComponent();
            }
            /// <summary>
            /// Order matters: LoadImageFile reads the thresholds and weights ReadConfigFile fills,
            /// and AdjustPictureBox needs the boss size LoadImageFile measures.
            /// </summary>
            private void Form1_Load(object sender, EventArgs e)
            {
                //コンフィグファイルの取り込み
                ReadConfigFile();
                //画像ファイルの取り込みと初期設定
                LoadImageFile();
                //ピクチャボックスの配置
                AdjustPictureBox();
            }

            /// <summary>
            /// Each recognised key sets Handled so no further default handling runs; letters match
            /// in either case and other keys are ignored.
            /// </summary>
            private void Form1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
            {
                //Escキー（アプリケーションの終了）
                if (e.KeyChar == (char)27)
                {
                    e.Handled = true;

                    // Only OK ends the application; Cancel leaves the form running.
                    if (MessageBox.Show("アプリケーションを終了してもよろしいですか？", "終了", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        Application.Exit();
                }
                //Enterキー（カードの移動）
                else if (e.KeyChar == '\r')
                {
                    e.Handled = true;

                    CardMove();
                }
                //スペースキー（カードの抽選）
                else if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    CardDraw();
                }
                //Uキー（ライフを1増やす）
                else if (e.KeyChar == 'u' | e.KeyChar == 'U')
                {
                    e.Handled = true;
                    LifeChange(1);
                }
                // Dキー
                else if (e.KeyChar == 'd' | e.KeyChar == 'D')
                {
                    e.Handled = true;
                    LifeChange(-1);
                }
            }

            /// <summary>
            /// Each line is read as key=value; lines with no "=" or starting with it are skipped,
            /// unknown keys are ignored, and a repeated key keeps its last value. Keys match
            /// exactly, so a space around a key stops it matching.
            /// </summary>
            private void ReadConfigFile()
            {
                int i;

                // start initialize
                i = 1;
                // Slots from 1 are cleared, so any threshold or weight the file omits stays 0.
                do
                {
                    trsHP[i] = 0;
                    i = i + 1;
                } while (i <= 5);
                i = 1;
                do
                {
                    cardRate[i] = 0;
                    i = i + 1;
                } while (i <= 9);

                // read config.txt
                try
                {
                    // The file is read as Shift_JIS from the working directory, and the reader is
                    // disposed even when a check below throws.
                    using (StreamReader reader = new StreamReader("config.txt", Encoding.GetEncoding("Shift_JIS")))
                    {
                        string lineText = reader.ReadLine();
                        while ((lineText != null))
                        {
                            int pos = lineText.IndexOf("=");
                            if (pos > 0)
                            {
                                string key = lineText.Substring(0, pos);
                                // Text that is not a number, or a negative value such as -5,
                                // throws here; neither exception is an ApplicationException, so it
                                // ends in the generic config error branch.
                                uint value = checked((uint)int.Parse(lineText.Substring(pos + 1)));
                                if ((key == "MaxHP")) { trsHP[1] = value; }
                                else if ((key == "2ndHP")) { trsHP[2] = value; }
                                else if ((key == "3rdHP")) { trsHP[3] = value; }
                                else if ((key == "4thHP")) { trsHP[4] = value; }
                                else if ((key == "5thHP")) { trsHP[5] = value; }
                                else if ((key == "StartHP")) { curHP = value; }
                                else if ((key == "CardRate1")) { cardRate[1] = value; }
                                else if ((key == "CardRate2")) { cardRate[2] = value; }
                                else if ((key == "CardRate3")) { cardRate[3] = value; }
                                else if ((key == "CardRate4")) { cardRate[4] = value; }
                                else if ((key == "CardRate5")) { cardRate[5] = value; }
                                else if ((key == "CardRate6")) { cardRate[6] = value; }
                                else if ((key == "CardRate7")) { cardRate[7] = value; }
                                else if ((key == "CardRate8")) { cardRate[8] = value; }
                                else if ((key == "CardRate9")) { cardRate[9] = value; }
                            }

                            lineText = reader.ReadLine();
                        }

                        if ((trsHP[1] == 0)) throw new ApplicationException("MaxHPが0です。");
                        if ((curHP == 0)) throw new ApplicationException("StartHPが0です。");
                        // Thresholds may not rise from MaxHP down to 5thHP and StartHP may not
                        // exceed MaxHP; equal neighbours pass. Thresholds 100, 75, 50, 25, 0 with
                        // StartHP 60 pass, while 3rdHP 80 after 2ndHP 75 fails.
                        if (curHP > trsHP[1] || trsHP[2] > trsHP[1] || trsHP[3] > trsHP[2] || trsHP[4] > trsHP[3] || trsHP[5] > trsHP[4]) throw new ApplicationException("HPの大小関係に異常があります。");
                        i = 1;
                        do
                        {
                            // The checked cast to int rejects a sum above int.MaxValue, which
                            // CardDraw passes to Random.Next as an int.
                            cardRateSum = checked((uint)(int)(cardRateSum + cardRate[i]));
                            i = i + 1;
                        } while (i <= 9);
                        // At least one weight must be positive so CardDraw has a card to pick.
                        if ((cardRateSum == 0)) throw new ApplicationException("cardRateが全て0です。");
                    }
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("config.txtファイルが見つかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The process ends here, so Load runs none of its next steps.
                    Environment.Exit(1);
                }
                catch (ApplicationException exp)
                {
                    MessageBox.Show(exp.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }
                catch (Exception)
                {
                    // Malformed numbers, overflowing sums and other read failures end here.
                    MessageBox.Show("config.txtファイルに異常があります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }
            }

            /// <summary>
            /// Works in two passes: first it finds an image file for every boss stage and card that
            /// can occur, then it measures the stage-1 boss image and shows the stage for the
            /// starting life. A failure in either pass shows the message and exits.
            /// </summary>
            private void LoadImageFile()
            {
                // check file
                try
                {
                    int i;
                    for (i = 1; i <= 6; i++)
                    {
                        if (i > 1 && i < 5)
                        {
                            // If two neighbouring thresholds are equal, that stage can never be
                            // shown, so no image is needed for it. Slot 1 sets the aspect ratio
                            // and slot 6 is the picture at zero life, so both are always required.
                            if (trsHP[i] == trsHP[i + 1])
                            {
                                bossPath[i] = "";
                                continue;
                            }
                        }
                        else if (i == 5 && trsHP[i] == 0)
                        {
                            // Stage 5 covers life from 1 up to 5thHP, so with 5thHP 0 it can never
                            // show.
                            bossPath[i] = "";
                            continue;
                        }

                        string ext = "";
                        // Extensions are tried in this order and the first existing file wins, so
                        // boss02.png is used over boss02.jpg; if none exists the exception is
                        // caught below.
                        if (System.IO.File.Exists(grpFolder + bossFile + Conversions.ToString(i) + ".png")) { ext = ".png"; }
                        else if (System.IO.File.Exists(grpFolder + bossFile + Conversions.ToString(i) + ".jpg")) { ext = ".jpg"; }
                        else if (System.IO.File.Exists(grpFolder + bossFile + Conversions.ToString(i) + ".jpeg")) { ext = ".jpeg"; }
                        else if (System.IO.File.Exists(grpFolder + bossFile + Conversions.ToString(i) + ".gif")) { ext = ".gif"; }
                        else if (System.IO.File.Exists(grpFolder + bossFile + Conversions.ToString(i) + ".bmp")) { ext = ".bmp"; }
                        else throw new ApplicationException(bossFile + Conversions.ToString(i) + "の画像ファイルが見つかりません。");
                        bossPath[i] = grpFolder + bossFile + Conversions.ToString(i) + ext;
                    }
                    for (i = 1; i <= 9; i++)
                    {
                        // CardDraw never picks a weight-0 card, so no file is looked up for it.
                        if (cardRate[i] == 0) cardPath[i] = "";
                        else
                        {
                            string ext = "";
                            if (System.IO.File.Exists(grpFolder + cardFile + Conversions.ToString(i) + ".png")) { ext = ".png"; }
                            else if (System.IO.File.Exists(grpFolder + cardFile + Conversions.ToString(i) + ".jpg")) { ext = ".jpg"; }
                            else if (System.IO.File.Exists(grpFolder + cardFile + Conversions.ToString(i) + ".jpeg")) { ext = ".jpeg"; }
                            else if (System.IO.File.Exists(grpFolder + cardFile + Conversions.ToString(i) + ".gif")) { ext = ".gif"; }
                            else if (System.IO.File.Exists(grpFolder + cardFile + Conversions.ToString(i) + ".bmp")) { ext = ".bmp"; }
                            else throw new ApplicationException(cardFile + Conversions.ToString(i) + "の画像ファイルが見つかりません。");
                            cardPath[i] = grpFolder + cardFile + Conversions.ToString(i) + ext;
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }

                // load file
                try
                {
                    // The boss image's own size sets the aspect ratio used by AdjustPictureBox.
                    // bossPath[1] always has a file, as the check above requires it.
                    using (FileStream fs = new FileStream(bossPath[1], System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    using (Image img = Image.FromStream(fs))
                    {
                        bossWidthDef = img.Width;
                        bossHeightDef = img.Height;
                    }

                    //curHPによって、bossPath配列から読み込む素材ファイルを変える
                    if (curHP > trsHP[2]) { PBBoss.Load(bossPath[1]); }
                    else if (curHP > trsHP[3]) { PBBoss.Load(bossPath[2]); }
                    else if (curHP > trsHP[4]) { PBBoss.Load(bossPath[3]); }
                    else if (curHP > trsHP[5]) { PBBoss.Load(bossPath[4]); }
                    else { PBBoss.Load(bossPath[5]); }

                    // The stage picked above uses the same bands as LifeChange. StartHP is above
                    // 0, so the zero-life image is not chosen here, and a band holds a value only
                    // when its bounds differ, so the chosen path is never "". Thresholds 100, 75,
                    // 50, 25, 0 with StartHP 60 give bossPath[2]. Zoom fits each image in its box
                    // at its own aspect ratio.
                    PBBoss.SizeMode = PictureBoxSizeMode.Zoom;
                    LabelHP2.Text = Conversions.ToString(curHP);

                    PBCard.SizeMode = PictureBoxSizeMode.Zoom;
                    PBMoveCard.SizeMode = PictureBoxSizeMode.Zoom;
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }
            }

            /// <summary>
            /// Places the two life labels stacked above the card on the left and the boss on the
            /// right, sized from the window height, shrunk to fit the width if needed, then
            /// centred.
            /// </summary>
            private void AdjustPictureBox()
            {
                // フォームのサイズ変更などを無効にする
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;

                // 画面サイズに合わせて各パーツの座標などを調整
                int bossWidth, bossHeight, labelHP1Width, labelHP2Width;
                // Heights scale by (Height - 24) / 1024; for Height 1080 this gives 46, 77 and
                // 786.
                int hp1Height = (int)System.Math.Round(hp1HeightDef * (Height - 24) / 1024.0);
                int hp2Height = (int)System.Math.Round(hp2HeightDef * (Height - 24) / 1024.0);
                int cardHeight = (int)System.Math.Round(cardHeightDef * (Height - 24) / 1024.0);
                // The boss matches the full left column, whose borders are not scaled: 46 + 77 +
                // 786 + 118 + 12 = 1039.
                bossHeight = hp1Height + hp2Height + cardHeight + cardBottomBorderDef + borderDef * 2;
                // Card and labels share one width at the 546:762 ratio, so height 786 gives 563.
                labelHP1Width = (int)System.Math.Round(cardHeight * (double)cardWidthDef / cardHeightDef);
                labelHP2Width = labelHP1Width;
                int cardWidth = labelHP1Width;
                // Boss width follows the boss image's ratio; a square image gives 1039.
                bossWidth = (int)System.Math.Round(bossHeight * (double)bossWidthDef / bossHeightDef);

                int totalWidth = cardWidth + bossWidth;
                // Three 6-pixel borders are reserved. 563 + 1039 = 1602 fits in 1920 - 18;
                // otherwise every size is multiplied by one factor so the total is about Width -
                // 18, leaving 6 pixels at each side and between.
                if (totalWidth > Width - borderDef * 3)  // 合計幅が画面幅以上なら画面幅に合わせて縮小
                {
                    hp1Height = (int)System.Math.Round(hp1Height * (double)(Width - borderDef * 3) / totalWidth);
                    hp2Height = (int)System.Math.Round(hp2Height * (double)(Width - borderDef * 3) / totalWidth);
                    cardHeight = (int)System.Math.Round(cardHeight * (double)(Width - borderDef * 3) / totalWidth);
                    bossHeight = (int)System.Math.Round(bossHeight * (double)(Width - borderDef * 3) / totalWidth);
                    labelHP1Width = (int)System.Math.Round(labelHP1Width * (double)(Width - borderDef * 3) / totalWidth);
                    labelHP2Width = labelHP1Width;
                    cardWidth = labelHP1Width;
                    bossWidth = (int)System.Math.Round(bossWidth * (double)(Width - borderDef * 3) / totalWidth);
                }

                LabelHP1.Width = labelHP1Width;
                LabelHP1.Height = hp1Height;
                LabelHP2.Width = labelHP2Width;
                LabelHP2.Height = hp2Height;
                PBCard.Width = cardWidth;
                PBCard.Height = cardHeight;
                PBBoss.Width = bossWidth;
                PBBoss.Height = bossHeight;
                PBMoveCard.Width = cardWidth;
                PBMoveCard.Height = cardHeight;

                // With the numbers above, top is Math.Round(20.5), which rounds half to even,
                // giving 20, and left is (1920 - 563 - 1039 - 6) / 2 = 156.
                int topLocation = (int)System.Math.Round((Height - PBBoss.Height) / 2.0);
                int leftLocation = (int)System.Math.Round((Width - PBCard.Width - PBBoss.Width - borderDef) / 2.0);

                LabelHP1.Top = topLocation;
                LabelHP1.Left = leftLocation;
                LabelHP2.Top = topLocation + LabelHP1.Height + borderDef;
                LabelHP2.Left = leftLocation;
                PBCard.Top = topLocation + LabelHP1.Height + LabelHP2.Height + borderDef * 2;
                PBCard.Left = leftLocation;
                PBBoss.Top = topLocation;
                PBBoss.Left = leftLocation + PBCard.Width + borderDef;

                // ライフの表示フォントサイズはLabelの高さのおおよそ7割の大きさ
                LabelHP1.Font = new Font(LabelHP1.Font.FontFamily, (float)System.Math.Round(LabelHP1.Height * 0.7), LabelHP1.Font.Style);
                // For a 77-pixel label the new size is Math.Round(53.9) = 54 points.
                LabelHP2.Font = new Font(LabelHP2.Font.FontFamily, (float)System.Math.Round(LabelHP2.Height * 0.7), LabelHP2.Font.Style);
            }

            /// <summary>
            /// A draw happens only when no card is on show and life is above 0; otherwise Space
            /// does nothing.
            /// </summary>
            private void CardDraw()
            {
                if (!PBMoveCard.Visible && curHP != 0)
                {
                    // rnd lies in 0 to sum - 1 and the running sum picks card i with chance
                    // cardRate[i] / sum. With weights 3, 0, 1: rnd 0 to 2 gives card 1 and rnd 3
                    // gives card 3. A zero weight adds nothing, so its card is never picked, and
                    // the last running sum equals cardRateSum, so the loop always breaks before
                    // the preset 9 is used.
                    int rnd = new Random().Next((int)cardRateSum);
                    cardNo = 9;
                    uint sumWays = 0;
                    int i;
                    for (i = 1; i <= 9; i++)
                    {
                        sumWays += cardRate[i];
                        if (rnd < sumWays)
                        {
                            cardNo = (uint)i;
                            break;
                        }
                    }
                    CardShow(); // カードの表を見せる
                }
            }

            /// <summary>
            /// The card appears at the slot's height, centred on PBBoss; PBMoveCard was added first
            /// to Controls, so it is drawn in front of the boss.
            /// </summary>
            private void CardShow()
            {
                PBMoveCard.Top = PBCard.Top;
                PBMoveCard.Left = (int)System.Math.Round((PBBoss.Width - PBMoveCard.Width) / 2.0) + PBBoss.Left;
                PBMoveCard.Load(cardPath[cardNo]);
                PBMoveCard.Show();
            }

            /// <summary>
            /// Acts only while a card is on show; after the slide the slot shows the drawn card,
            /// the moving copy hides and one life is taken.
            /// </summary>
            private void CardMove()
            {
                if (PBMoveCard.Visible)
                {
                    int i;
                    int diffTop = PBMoveCard.Top - PBCard.Top;
                    int diffLeft = PBMoveCard.Left - PBCard.Left;
                    // The card slides back in 100 steps of 10 ms and a repaint, a little over one
                    // second. Sleep blocks the UI thread during this time, so keys and paint
                    // messages are not handled until it ends. Each step therefore repaints at once
                    // the part of PBBoss that the card leaves.
                    for (i = 1; i <= 100; i++)
                    {
                        // The rectangle is the card's current bounds in PBBoss coordinates;
                        // marking it before the move lets Update repaint the area the card leaves.
                        PBBoss.Invalidate(new Rectangle(PBMoveCard.Left - PBBoss.Left, PBMoveCard.Top - PBBoss.Top, PBMoveCard.Width, PBMoveCard.Height));
                        // Step i leaves (100 - i)% of the offset: with diffLeft 700, step 50 is
                        // 350 pixels right of the slot and step 100 lands exactly on PBCard.
                        PBMoveCard.Top = PBCard.Top + (int)System.Math.Round((100 - i) / 100.0 * diffTop);
                        PBMoveCard.Left = PBCard.Left + (int)System.Math.Round((100 - i) / 100.0 * diffLeft);
                        PBBoss.Update();
                        Thread.Sleep(10);
                    }
                    PBCard.Load(cardPath[cardNo]);
                    PBMoveCard.Hide();
                    LifeChange(-1);
                }
            }

            /// <summary>
            /// Adds changeHP clamped to 0..trsHP[1], updates the label, and loads a new boss image
            /// only when the new life falls in a different band than the old.
            /// </summary>
            private void LifeChange(int changeHP)
            {
                // The sum is computed as long, so it cannot wrap below 0. Callers here pass only
                // ±1, so the first branch is reached only at life 0 and the second only at MaxHP;
                // both set changeHP to 0 and nothing changes.
                if (curHP + changeHP < 0) { changeHP = (int)curHP; }
                else if (curHP + changeHP > trsHP[1]) { changeHP = (int)(trsHP[1] - curHP); }

                if (changeHP != 0)
                {
                    // curHPが0超のときと0のとき、それぞれ現在のbossPathのキー
                    uint curPathKey;
                    // Key 6 means zero life; otherwise the first i from 2 to 5 with life above
                    // trsHP[i] gives i - 1, else 5. With 100, 75, 50, 25, 0, life 60 gives 2 and
                    // life 10 gives 4.
                    if (curHP == 0) { curPathKey = 6; }
                    else
                    {
                        curPathKey = 5;
                        int i;
                        for (i = 2; i <= 5; i++)
                        {
                            if (curHP > trsHP[i])
                            {
                                curPathKey = (uint)(i - 1);
                                break;
                            }
                        }
                    }

                    // changeHP加減後のHPのbossPathのキー
                    uint newPathKey;
                    // The same rule on the new life: 51 to 50 moves from key 2 to 3, 1 to 0 moves
                    // to 6, and U at 0 returns to a live stage.
                    if (curHP + changeHP == 0) { newPathKey = 6; }
                    else
                    {
                        newPathKey = 5;
                        int i;
                        for (i = 2; i <= 5; i++)
                        {
                            if (curHP + changeHP > trsHP[i])
                            {
                                newPathKey = (uint)(i - 1);
                                break;
                            }
                        }
                    }

                    // The clamp keeps the sum between 0 and trsHP[1], so the cast to uint keeps
                    // its value.
                    curHP = (uint)(curHP + changeHP);
                    LabelHP2.Text = Conversions.ToString(curHP);

                    if (curPathKey != newPathKey)
                    {
                        // The new key always names a band with a non-empty range, or the zero-life
                        // slot 6, so LoadImageFile has set its path.
                        PBBoss.ImageLocation = bossPath[newPathKey];
                    }
                }
            }
        }
}
