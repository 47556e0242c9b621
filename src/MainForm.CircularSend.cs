/*
 * Runs sending of twenty preset entries one timer2 tick at a time. Each tick reads the interval,
 * checks controller.IsOpen(), and sends at most one entry by calling Btn_List_SendClick with that
 * entry's button. The fields crcle_status and send_crcle_count carry state between ticks:
 * crcle_status is the entry number where the next scan starts, 1 to 20, and send_crcle_count is
 * the number of rounds still allowed. Each case scans from its own entry up to 20 for the first
 * non-empty text box, sends it and stores the next number, with 20 wrapping to 1. Only the entry-1
 * case spends rounds or stops on an empty list. A zero interval or a closed port also stops
 * looping.
 */
namespace ElriRex
{
    using Microsoft.Win32;
    using System;
    using System.IO.Ports;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class MainForm : System.Windows.Forms.Form, IView
    {
        /// <summary>
        /// 循环发送数据
        /// </summary>
        private void Timer2Tick(object sender, EventArgs e)
        {
            // Starts at 0, and int.TryParse also leaves 0 in its out argument when parsing fails.
            // So empty text, letters or a number too large for int all reach the check below as 0.
            int sendTime = 0;
            // Trim removes surrounding white space first, so text such as 500 with spaces around
            // it still parses as 500.
            int.TryParse(Num_More_AutoSend.Text.Trim(), out sendTime);
            // Zero covers both an entered 0 and text that could not be parsed. Both end looping
            // here, before any interval is set or anything is sent.
            if (sendTime == 0)
            {
                // The same message appears for empty text, unparseable text and an entered 0,
                // since all three arrive here as 0.
                MessageBox.Show("循环发送时间不能为空！");
                // Clearing the check box and disabling timer2 together keep the screen and the
                // timer in agreement that looping is off.
                cbx_crcle_send.Checked = false;
                // This path leaves crcle_status and send_crcle_count as they were after the last
                // tick that got past the checks.
                timer2.Enabled = false;
            }
            else
            {
                // Set again on every tick, so a change to Num_More_AutoSend takes effect from the
                // next gap. For example, if 1000 is changed to 200 during looping, the tick now
                // running came after 1000 ms and the following ticks come 200 ms apart.
                timer2.Interval = sendTime;
                // Checked on each tick before anything is sent. A port that closes between ticks
                // ends looping at the next tick, with nothing sent on that tick.
                if (controller.IsOpen())
                {
                    // crcle_status picks where this tick's scan begins. Every case tries its own
                    // entry first, then each later one in number order up to 20, and never looks
                    // back at earlier entries, so one tick sends one entry at most.
                    switch (crcle_status)
                    {
                        // Entry 1 begins every round. This case alone reads and lowers
                        // send_crcle_count, and it alone turns looping off when the whole list is
                        // empty.
                        case 1:
                            // Zero means no rounds are left. With send_crcle_count at 2, the first
                            // two passes here lower it to 1 and then 0, and each goes on to send.
                            // The third pass stops here, so the count set before starting equals
                            // the number of rounds sent.
                            if (send_crcle_count == 0)
                            {
                                // Looping stops with crcle_status still 1, so a later run that
                                // starts from this value begins at entry 1.
                                cbx_crcle_send.Checked = false;
                                timer2.Enabled = false;
                            }
                            else
                            {
                                // The round is spent before the scan, so it counts even when the
                                // scan below finds nothing to send.
                                send_crcle_count--;
                                // Writes the lowered count to num_crcle_send_count on every round,
                                // so that control counts down as rounds go out and shows 0 during
                                // the last one.
                                num_crcle_send_count.Value = send_crcle_count;
                                // Only the empty string counts as empty here, so an entry holding
                                // just spaces is treated as filled and is sent.
                                if (tbx_list_str1.Text != "")
                                {
                                    // btn_list_send1 is passed as sender with null event args.
                                    // Btn_List_SendClick gets nothing from this call except the
                                    // button that tells it which entry to send.
                                    Btn_List_SendClick(btn_list_send1, null);
                                    // Status 2 makes the next tick begin at entry 2, just after
                                    // the entry sent now. No further round is counted until the
                                    // scan comes back to 1.
                                    crcle_status = 2;
                                }
                                else if (tbx_list_str2.Text != "")
                                {
                                    // Reached only when entry 1 is empty, so the round opens with
                                    // entry 2 and the next tick resumes at 3. Text is read afresh
                                    // on each tick, so clearing entry 1 while looping moves the
                                    // start of later rounds to the first filled entry.
                                    Btn_List_SendClick(btn_list_send2, null);
                                    crcle_status = 3;
                                }
                                else if (tbx_list_str3.Text != "")
                                {
                                    // The same pattern runs down the chain: entry k is sent only
                                    // when every entry before it is empty, and status becomes k
                                    // plus 1.
                                    Btn_List_SendClick(btn_list_send3, null);
                                    crcle_status = 4;
                                }
                                else if (tbx_list_str4.Text != "")
                                {
                                    // Entry 4 opens the round when entries 1 to 3 are empty;
                                    // status 5 means case 5 runs next.
                                    Btn_List_SendClick(btn_list_send4, null);
                                    crcle_status = 5;
                                }
                                else if (tbx_list_str5.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send5, null);
                                    crcle_status = 6;
                                }
                                else if (tbx_list_str6.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send6, null);
                                    crcle_status = 7;
                                }
                                else if (tbx_list_str7.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send7, null);
                                    crcle_status = 8;
                                }
                                else if (tbx_list_str8.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send8, null);
                                    // Status 9 hands the next tick to case 9, which starts its own
                                    // scan at entry 9.
                                    crcle_status = 9;
                                }
                                else if (tbx_list_str9.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send9, null);
                                    crcle_status = 10;
                                }
                                else if (tbx_list_str10.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send10, null);
                                    crcle_status = 11;
                                }
                                else if (tbx_list_str11.Text != "")
                                {
                                    // Entry 11 opens the round when entries 1 to 10 are all empty;
                                    // status 12 sends the next tick to case 12.
                                    Btn_List_SendClick(btn_list_send11, null);
                                    crcle_status = 12;
                                }
                                else if (tbx_list_str12.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send12, null);
                                    crcle_status = 13;
                                }
                                else if (tbx_list_str13.Text != "")
                                {
                                    // Entries 1 to 12 are empty here, so the round opens with
                                    // entry 13.
                                    Btn_List_SendClick(btn_list_send13, null);
                                    crcle_status = 14;
                                }
                                else if (tbx_list_str14.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send14, null);
                                    crcle_status = 15;
                                }
                                else if (tbx_list_str15.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send15, null);
                                    crcle_status = 16;
                                }
                                else if (tbx_list_str16.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send16, null);
                                    crcle_status = 17;
                                }
                                else if (tbx_list_str17.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send17, null);
                                    // Status 18 after entry 17. A round that opens this far down
                                    // can send only entries 17 to 20.
                                    crcle_status = 18;
                                }
                                else if (tbx_list_str18.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send18, null);
                                    crcle_status = 19;
                                }
                                else if (tbx_list_str19.Text != "")
                                {
                                    Btn_List_SendClick(btn_list_send19, null);
                                    // Status 20 after entry 19 leaves entry 20 as the only entry
                                    // the next tick can try before wrapping.
                                    crcle_status = 20;
                                }
                                else if (tbx_list_str20.Text != "")
                                {
                                    // When this branch runs, entry 20 is the only filled entry.
                                    // Sending it sets status straight back to 1, so every tick
                                    // starts a new round, spends one count and sends entry 20
                                    // again until the count reaches 0.
                                    Btn_List_SendClick(btn_list_send20, null);
                                    crcle_status = 1;
                                }
                                else
                                {
                                    // No entry from 1 to 20 has text, so looping turns itself off.
                                    // The round counted above has already been spent.
                                    cbx_crcle_send.Checked = false;
                                    timer2.Enabled = false;
                                    // Resetting to 1 means a later run that starts from this value
                                    // begins its round at entry 1.
                                    crcle_status = 1;
                                }
                            }
                            // break ends the tick here. No case falls through to another, so the
                            // next case runs only on the next tick.
                            break;
                        // Reached on the tick after entry 1 was sent. From here on nothing counts
                        // rounds: cases 2 to 20 only walk forward until they send entry 20 or find
                        // the rest empty, and either way status returns to 1.
                        case 2:
                            // Text is read again here rather than remembered from the last tick,
                            // so an entry filled in since then is picked up at once.
                            if (tbx_list_str2.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send2, null);
                                crcle_status = 3;
                            }
                            else if (tbx_list_str3.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send3, null);
                                crcle_status = 4;
                            }
                            else if (tbx_list_str4.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send4, null);
                                crcle_status = 5;
                            }
                            else if (tbx_list_str5.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send5, null);
                                crcle_status = 6;
                            }
                            else if (tbx_list_str6.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send6, null);
                                crcle_status = 7;
                            }
                            else if (tbx_list_str7.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send7, null);
                                crcle_status = 8;
                            }
                            else if (tbx_list_str8.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send8, null);
                                crcle_status = 9;
                            }
                            else if (tbx_list_str9.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send9, null);
                                crcle_status = 10;
                            }
                            else if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                // When entry 20 is the last filled entry of the round, sending it
                                // sets status to 1 directly. The next tick starts the next round
                                // with no idle tick in between.
                                crcle_status = 1;
                            }
                            else
                            {
                                // Nothing from entry 2 to 20 has text, so this tick sends nothing
                                // and only rewinds to 1. With only entry 1 filled and a 500 ms
                                // interval, entry 1 goes out every 1000 ms, since every second
                                // tick lands here.
                                crcle_status = 1;
                            }
                            break;
                        // Reached after entry 2 was sent, either by case 2 or by case 1 when entry
                        // 1 was empty. For example, with entries 1, 3 and 8 filled: case 1 sends 1
                        // and sets 2, case 2 skips to 3 and sets 4, case 4 skips to 8 and sets 9,
                        // and case 9 finds nothing and rewinds.
                        case 3:
                            if (tbx_list_str3.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send3, null);
                                crcle_status = 4;
                            }
                            else if (tbx_list_str4.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send4, null);
                                crcle_status = 5;
                            }
                            else if (tbx_list_str5.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send5, null);
                                crcle_status = 6;
                            }
                            else if (tbx_list_str6.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send6, null);
                                crcle_status = 7;
                            }
                            else if (tbx_list_str7.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send7, null);
                                crcle_status = 8;
                            }
                            else if (tbx_list_str8.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send8, null);
                                crcle_status = 9;
                            }
                            else if (tbx_list_str9.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send9, null);
                                crcle_status = 10;
                            }
                            else if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // An empty tail from entry 3 onward gives one tick with nothing
                                // sent before the round ends. crcle_status 1 makes the next tick
                                // spend a round in case 1.
                                crcle_status = 1;
                            }
                            break;
                        // The same forward scan, starting at entry 4. A tick never sends more than
                        // one entry, so with entries 4, 5 and 6 filled they go out on three ticks
                        // in a row, one interval apart.
                        case 4:
                            if (tbx_list_str4.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send4, null);
                                crcle_status = 5;
                            }
                            else if (tbx_list_str5.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send5, null);
                                // Status is set one past the entry actually sent, not one past the
                                // case, so the empty entries skipped on the way are not tried
                                // again until the next round.
                                crcle_status = 6;
                            }
                            else if (tbx_list_str6.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send6, null);
                                crcle_status = 7;
                            }
                            else if (tbx_list_str7.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send7, null);
                                crcle_status = 8;
                            }
                            else if (tbx_list_str8.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send8, null);
                                crcle_status = 9;
                            }
                            else if (tbx_list_str9.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send9, null);
                                crcle_status = 10;
                            }
                            else if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Rewinding without sending keeps the next tick from trying entry
                                // 4 again. The round ends here with no send on this tick.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 5. With entries 4 and 9 filled, case 4 sends 4 and sets
                        // 5; this case then skips 5 to 8, sends 9 and sets 10. Gaps in the list
                        // therefore cost no extra ticks within a round.
                        case 5:
                            if (tbx_list_str5.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send5, null);
                                crcle_status = 6;
                            }
                            else if (tbx_list_str6.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send6, null);
                                crcle_status = 7;
                            }
                            else if (tbx_list_str7.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send7, null);
                                crcle_status = 8;
                            }
                            else if (tbx_list_str8.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send8, null);
                                crcle_status = 9;
                            }
                            else if (tbx_list_str9.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send9, null);
                                crcle_status = 10;
                            }
                            else if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Reached when entries 5 to 20 are all empty. The timer keeps
                                // running here, and only case 1 decides whether the next round
                                // happens.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 6. An entry filled in ahead of the current position
                        // while looping is sent later in this same round; one filled in behind it
                        // waits for the next round.
                        case 6:
                            if (tbx_list_str6.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send6, null);
                                crcle_status = 7;
                            }
                            else if (tbx_list_str7.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send7, null);
                                crcle_status = 8;
                            }
                            else if (tbx_list_str8.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send8, null);
                                crcle_status = 9;
                            }
                            else if (tbx_list_str9.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send9, null);
                                crcle_status = 10;
                            }
                            else if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Rewinds without sending. The round that ends here was counted
                                // once, back in case 1.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 7. If the port closes while the scan sits here, the open
                        // check above stops the timer before this case runs, and this handler
                        // leaves crcle_status at 7.
                        case 7:
                            if (tbx_list_str7.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send7, null);
                                crcle_status = 8;
                            }
                            else if (tbx_list_str8.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send8, null);
                                crcle_status = 9;
                            }
                            else if (tbx_list_str9.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send9, null);
                                crcle_status = 10;
                            }
                            else if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Entries 7 to 20 are empty, so the next tick opens a new round at
                                // entry 1.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 8. A round with every entry filled takes twenty ticks,
                        // one per entry. It ends in entry 20's branch with status 1, so the next
                        // round begins on the very next tick.
                        case 8:
                            if (tbx_list_str8.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send8, null);
                                crcle_status = 9;
                            }
                            else if (tbx_list_str9.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send9, null);
                                crcle_status = 10;
                            }
                            else if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // This rewind sends nothing, so a round ending in an empty tail
                                // takes one tick more than the number of entries it sent.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 9. Each send goes through Btn_List_SendClick with the
                        // matching btn_list_send button, so in every branch entry k pairs
                        // tbx_list_strk with btn_list_sendk.
                        case 9:
                            if (tbx_list_str9.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send9, null);
                                crcle_status = 10;
                            }
                            else if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Nothing after entry 8 has text, so the round closes here without
                                // a send.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 10. With a 100 ms interval and only entries 10 and 20
                        // filled, one round takes two ticks, 200 ms: case 1 sends 10 and sets 11,
                        // case 11 skips to 20 and sets 1, and the tick after that counts a new
                        // round.
                        case 10:
                            if (tbx_list_str10.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send10, null);
                                crcle_status = 11;
                            }
                            else if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Rewinds with nothing sent. The next pass through case 1 checks
                                // the count before sending anything.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 11. Which case runs depends only on crcle_status, not on
                        // which entries are filled; the branch order inside each case is what
                        // skips empty entries.
                        case 11:
                            if (tbx_list_str11.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send11, null);
                                crcle_status = 12;
                            }
                            else if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Entries 11 to 20 are empty, so this tick rewinds without a send.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 12. The port check happens once per tick before the
                        // switch, so any send from here follows an open check made on the same
                        // tick.
                        case 12:
                            if (tbx_list_str12.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send12, null);
                                crcle_status = 13;
                            }
                            else if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // The round ends here when entries 12 to 20 are all empty.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 13. The interval set on this tick also times the gap
                        // before the next entry, so changing Num_More_AutoSend mid-round changes
                        // the spacing inside that same round.
                        case 13:
                            if (tbx_list_str13.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send13, null);
                                crcle_status = 14;
                            }
                            else if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Rewinds with no send. send_crcle_count is not touched until case
                                // 1 runs.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 14. Once case 1 lowers the count to 0, the rest of that
                        // round still runs through these later cases. Looping stops only at the
                        // next pass through case 1.
                        case 14:
                            if (tbx_list_str14.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send14, null);
                                crcle_status = 15;
                            }
                            else if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Entries 14 onward are empty. The rewind here leads the next tick
                                // into case 1, which stops looping if no rounds are left.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 15. The same text in two entries is sent twice per
                        // round, since each entry is tested and sent on its own.
                        case 15:
                            if (tbx_list_str15.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send15, null);
                                crcle_status = 16;
                            }
                            else if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Nothing from 15 to 20 has text, so this tick only rewinds.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 16. Reached on the tick after entry 15 was sent,
                        // whichever earlier case sent it.
                        case 16:
                            if (tbx_list_str16.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send16, null);
                                crcle_status = 17;
                            }
                            else if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Entries 16 to 20 are all empty, so this tick rewinds.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 17. Entry 20 is the last entry any case can send, and
                        // every branch that sends it sets status 1, as here.
                        case 17:
                            if (tbx_list_str17.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send17, null);
                                crcle_status = 18;
                            }
                            else if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // No text from 17 to 20, so this tick rewinds without sending.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 18. With only entries 16 and 17 filled, a round takes
                        // three ticks for two sends: case 1 sends 16 and sets 17, case 17 sends 17
                        // and sets 18, and this case finds 18 to 20 empty and rewinds.
                        case 18:
                            if (tbx_list_str18.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send18, null);
                                crcle_status = 19;
                            }
                            else if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Rewinds. In the example above, this is the tick that ends each
                                // round.
                                crcle_status = 1;
                            }
                            break;
                        // Scan from entry 19. Only 19 and 20 remain, and any outcome other than
                        // sending 19 returns status to 1.
                        case 19:
                            if (tbx_list_str19.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send19, null);
                                crcle_status = 20;
                            }
                            else if (tbx_list_str20.Text != "")
                            {
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Entries 19 and 20 are both empty, so this tick rewinds with no
                                // send.
                                crcle_status = 1;
                            }
                            break;
                        // The last entry. Whether entry 20 is sent or empty, status returns to 1,
                        // so the next tick begins a new round in case 1.
                        case 20:
                            if (tbx_list_str20.Text != "")
                            {
                                // This branch sends the last entry and rewinds in the same tick,
                                // which is why a round that uses entry 20 has no idle tick at its
                                // end.
                                Btn_List_SendClick(btn_list_send20, null);
                                crcle_status = 1;
                            }
                            else
                            {
                                // Entry 20 is empty, so this tick sends nothing and only rewinds.
                                crcle_status = 1;
                            }
                            break;
                        // Any crcle_status outside 1 to 20, such as 0 or 21, sends nothing on this
                        // tick and resets to 1, so the next tick starts a new round at entry 1.
                        default:
                            crcle_status = 1;
                            break;
                    }
                }
                else
                {
                    // The port reports closed, so looping stops without sending. crcle_status and
                    // send_crcle_count keep their values, so this handler resumes from the same
                    // position if it runs again with them unchanged.
                    cbx_crcle_send.Checked = false;
                    timer2.Enabled = false;
                }
            }
        }
    }
}
