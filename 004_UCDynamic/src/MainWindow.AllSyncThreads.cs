/*
 * Assigns lighting styles to device indexes and runs one worker thread per style. RunStyles parses
 * a comma-separated index list, aborts the running style threads, blanks the style registry
 * values, moves the indexes into the chosen style's list with ChangeAllLists, stores the colour
 * for that style, saves the profile and restarts the threads. The per-style lists (list_Breathing,
 * list_Rainbow and the rest) are shared state, and ChangeAllLists(int) shifts stored indexes above
 * a given one down by one. StopAllSyncThread has to run before StartAllSyncThread, because the
 * start path overwrites the Thread fields with new instances and the old threads can then no
 * longer be reached.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;
using System.Management;
//基本内容---
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;

namespace UC_Dynamic
{
    public partial class MainWindow : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// this will lead the problem on break designs -> reset is most solution
        /// </summary>
        public void SmartRGB_Break_Chan()
        {
            // Runs only when the current part's LEDEffect flag is false. Once it is set to true
            // below, later calls do nothing until the flag is cleared again.
            if (!MainData.List_PartItem[CurrentPartIndex].LEDEffect)
            {
                // The flag is set before the button search, so it stays true even when no button
                // matches CurrentPartTag.
                MainData.List_PartItem[CurrentPartIndex].LEDEffect = true;
                {
                    // Holds at most one start index, because the loop below breaks on the first
                    // matching button.
                    List<int> List_clean_index = new List<int>();
                    for (int mi = 0; mi < StackButtonArray.Length; mi++)
                    {
                        // StackButtonArray can hold null slots, and those are skipped. The Tag of
                        // a non-null button is read with ToString, so a button whose Tag is null
                        // would throw a NullReferenceException here.
                        if (StackButtonArray[mi] != null)
                        {
                            if (StackButtonArray[mi].stack_button.Tag.ToString() == CurrentPartTag)
                            {
                                StackButtonArray[mi].SyncCheck.IsChecked = false;
                                // The threads are aborted before the lists are edited and
                                // restarted only after the save below, so the edit happens while
                                // no style thread started by this class is running.
                                StopAllSyncThread();
                                List_clean_index.Add(StackButtonArray[mi].iStartIndex);
                                // -1 is passed as the style. As long as no AllSyncStyle member
                                // equals -1, every style list takes its removal branch and the
                                // part's start index is dropped from all of them. For example,
                                // with list_Rainbow [0,5] and iStartIndex 5, list_Rainbow becomes
                                // [0].
                                ChangeAllLists(List_clean_index, -1);
                                break;
                            }
                        }
                    }
                }
                // Writes the changed state to ML3.cfg before the threads restart. Every call in
                // this file passes false as the second argument.
                SaveProfile("ML3.cfg", false);
                StartAllSyncThread();
            }
        }

        /// <summary>
        /// Writes Apply_CycleNumber to the registry under the LED key. It always writes the general
        /// CycleNumber value, and for some devices it also writes a device-specific value.
        /// </summary>
        private void SetCycleNum()
        {
            int iPlus1 = Apply_CycleNumber;
            // Only the first entry of DeviceName decides the branch. A part whose first device is
            // neither of the two checked here gets only the general value.
            if (MainData.List_PartItem[CurrentPartIndex].DeviceName[0] == EnumDeviceName.MB_JRAINBOW)
            {
                // The JRAINBOW value is chosen by whether ShowName contains the character 1
                // anywhere, so a name containing "10" also counts. Any other name writes
                // JRAINBOW2_CycleNumber.
                if (MainData.List_PartItem[CurrentPartIndex].ShowName.IndexOf("1") > -1)
                {
                    MainData.SetRegKey("LED", "JRAINBOW1_CycleNumber", iPlus1.ToString(), RegistryValueKind.String);
                }
                else
                {
                    MainData.SetRegKey("LED", "JRAINBOW2_CycleNumber", iPlus1.ToString(), RegistryValueKind.String);
                }
            }
            else if (MainData.List_PartItem[CurrentPartIndex].DeviceName[0] == EnumDeviceName.MB_JCORSAIR_STRIP)
            {
                MainData.SetRegKey("LED", "JCORSAIR_CycleNumber", iPlus1.ToString(), RegistryValueKind.String);
            }
            // The general value gets a leading asterisk. With Apply_CycleNumber 5 it stores "*5",
            // while the device value above stores "5".
            MainData.SetRegKey("LED", "CycleNumber", "*" + iPlus1.ToString(), RegistryValueKind.String);
        }
        /// <summary>
        /// style listet: off, rainbow, breathing, flashing, marquee,
        ///               ColorShift, Lapped, Sequence, Music, NoAnimation
        /// </summary>
        /// <param name="infos"></param>
        private void RunStyles(string infos, int style_index, byte r, byte g, byte b)
        {
            // Each piece goes through Convert.ToInt32. An empty piece, such as one left by a
            // trailing comma, or any non-numeric text throws FormatException before any thread is
            // stopped. For example, "0,3" yields [0,3].
            string[] keys = infos.Split(',');
            List<int> List_change_index = new List<int>();
            for (int indexs = 0; indexs < keys.Length; indexs++)
            {
                List_change_index.Add(Convert.ToInt32(keys[indexs]));
            }            
            // The threads are aborted before the lists and registry values change. They are
            // restarted only at the end, after the profile is saved.
            StopAllSyncThread();
            #region reset 101
            // Every style value under LED is set to an empty string, StyleCPUTemp included,
            // whichever style is being applied.
            MainData.SetRegKey("LED", "StyleNoAnimation" , "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleOff", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleRainbow", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleBreathing", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleFlashing", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleMarquee", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleColorShift", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleLapped", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleSequence", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleMusic", "", RegistryValueKind.String);
            MainData.SetRegKey("LED", "StyleCPUTemp", "", RegistryValueKind.String);           
            #endregion

            // Puts the parsed indexes into the chosen style's list and removes them from all the
            // other lists.
            ChangeAllLists(List_change_index, style_index);

            #region 清除所有非八位模式            
            // Called once per parsed index with zero colour values. This happens after the lists
            // are updated and before any thread is restarted.
            foreach(int iAll in List_change_index)
            {
                SetDevicePathLED(iAll, 0, 0, 0);
            }
            #endregion


            #region 開啟指定同步任務            
            // A style_index with no matching case leaves every ThreadStart field as it was, but
            // the lists and registry values above have already been changed.
            AllSyncStyle style_enum = (AllSyncStyle)style_index;
            #region 执行方案
            switch (style_enum)
            {
                case AllSyncStyle.Off:
                    // Each case replaces the ThreadStart for its own style. StartAllSyncThread
                    // reuses these fields and creates any that are still null.
                    ThreadStart_TimerSyncOff = new ThreadStart(IlluminationMonitor_StyleOff);
                    break;
                // NoAnimation, Breathing, Flashing, Marquee and Music copy r, g, b into their own
                // fields. Off, Rainbow, ColorShift, Lapped, Sequence and CPUTemp ignore the colour
                // arguments.
                case AllSyncStyle.NoAnimation:                    
                    NoAnimation_R = r;
                    NoAnimation_G = g;
                    NoAnimation_B = b;
                    ThreadStart_TimerSyncNoAnimation = new ThreadStart(IlluminationMonitor_StyleNoAnimation);
                    break;
                case AllSyncStyle.Breathing:
                    Breathing_R = r;
                    Breathing_G = g;
                    Breathing_B = b;
                    ThreadStart_TimerSyncBreathing = new ThreadStart(IlluminationMonitor_StyleBreathing);
                    break;
                case AllSyncStyle.Flashing:
                    Flashing_R = r;
                    Flashing_G = g;
                    Flashing_B = b;
                    ThreadStart_TimerSyncFlashing = new ThreadStart(IlluminationMonitor_StyleFlashing);
                    break;
                case AllSyncStyle.Marquee:
                    Marquee_R = r;
                    Marquee_G = g;
                    Marquee_B = b;
                    ThreadStart_TimerSyncMarquee = new ThreadStart(IlluminationMonitor_StyleMarquee);
                    break;
                case AllSyncStyle.ColorShift:
                    ThreadStart_TimerSyncColorShift = new ThreadStart(IlluminationMonitor_StyleColorShift);
                    break;
                case AllSyncStyle.Lapped:
                    ThreadStart_TimerSyncLapped = new ThreadStart(IlluminationMonitor_StyleLapped);
                    break;
                case AllSyncStyle.Sequence:
                    ThreadStart_TimerSyncSequence = new ThreadStart(IlluminationMonitor_StyleSequence);
                    break;
                case AllSyncStyle.Music:
                    Music_R = r;
                    Music_G = g;
                    Music_B = b;
                    ThreadStart_TimerSyncMusic = new ThreadStart(IlluminationMonitor_StyleMusic);
                    break;
                case AllSyncStyle.Rainbow:
                    ThreadStart_TimerSyncRainbow = new ThreadStart(IlluminationMonitor_StyleRainbow);
                    break;
                case AllSyncStyle.CPUTemp:
                    {
                        // Joins the first three values of each entry into one string, with a comma
                        // after every value including the last. For example, {255,0,0} and
                        // {0,255,0} give "255,0,0,0,255,0,". An inner array with fewer than three
                        // elements throws IndexOutOfRangeException.
                        string strMultiColorsAllsync_CPUTemp = "";
                        for(int mi=0;mi< Array_CPUTempMultiColorValue.Length;mi++)
                        {
                            strMultiColorsAllsync_CPUTemp = strMultiColorsAllsync_CPUTemp + Array_CPUTempMultiColorValue[mi][0].ToString() + ",";
                            strMultiColorsAllsync_CPUTemp = strMultiColorsAllsync_CPUTemp + Array_CPUTempMultiColorValue[mi][1].ToString() + ",";
                            strMultiColorsAllsync_CPUTemp = strMultiColorsAllsync_CPUTemp + Array_CPUTempMultiColorValue[mi][2].ToString() + ",";
                        }

                        MainData.SetRegKey("LED", "MultiColorsAllsync_CPUTemp", strMultiColorsAllsync_CPUTemp, RegistryValueKind.String);
                        // The two CPUTemp fields are stored as separate values next to the colour
                        // string, each in its ToString form.
                        MainData.SetRegKey("LED", "Allsync_CPUTemp1", iAll_CPUTemp1.ToString(), RegistryValueKind.String);
                        MainData.SetRegKey("LED", "Allsync_CPUTemp2", iAll_CPUTemp2.ToString(), RegistryValueKind.String);
                        ThreadStart_TimerSyncCPUTemp = new ThreadStart(IlluminationMonitor_StyleCPUTemp);
                        break;
                    }
            }
            #endregion   
            // The profile is saved after the lists and fields change, so it holds the new
            // assignment before the threads start.
            SaveProfile("ML3.cfg", false);
            StartAllSyncThread();            
            #endregion

        }

        /// <summary>
        /// Handles each of the eleven style lists in turn. The list matching style_index is
        /// replaced by a copy of indexs, and every other list loses those indexes. Example:
        /// list_Breathing [1,4], list_Flashing [2] and indexs [4] with Flashing give list_Breathing
        /// [1] and list_Flashing [4]. The 2 is in no list afterwards, because the chosen list is
        /// cleared rather than merged.
        /// </summary>
        private void ChangeAllLists(List<int> indexs, int style_index)
        {            
            if (style_index == (int)AllSyncStyle.Breathing)
            {
                // Duplicates in indexs are copied as they are, in their original order.
                list_Breathing.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_Breathing.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    // The break means only the first occurrence of each given index is removed. A
                    // list that held the same index twice keeps one copy.
                    for (int index = 0; index < list_Breathing.Count; index++)
                    {
                        if (Aindex == list_Breathing[index])
                        {
                            list_Breathing.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            // Each remaining list repeats the same replace-or-remove pattern. A style list not
            // handled in this method keeps its indexes after any call.
            if (style_index == (int)AllSyncStyle.Flashing)
            {
                list_Flashing.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_Flashing.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_Flashing.Count; index++)
                    {
                        if (Aindex == list_Flashing[index])
                        {
                            list_Flashing.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            if (style_index == (int)AllSyncStyle.Marquee)
            {
                list_Marquee.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_Marquee.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_Marquee.Count; index++)
                    {
                        if (Aindex == list_Marquee[index])
                        {
                            list_Marquee.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            if (style_index == (int)AllSyncStyle.ColorShift)
            {
                list_ColorShift.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_ColorShift.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_ColorShift.Count; index++)
                    {
                        if (Aindex == list_ColorShift[index])
                        {
                            list_ColorShift.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            if (style_index == (int)AllSyncStyle.Lapped)
            {
                list_Lapped.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_Lapped.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_Lapped.Count; index++)
                    {
                        if (Aindex == list_Lapped[index])
                        {
                            list_Lapped.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            if (style_index == (int)AllSyncStyle.Sequence)
            {
                list_Sequence.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_Sequence.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_Sequence.Count; index++)
                    {
                        if (Aindex == list_Sequence[index])
                        {
                            list_Sequence.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            if (style_index == (int)AllSyncStyle.Off)
            {
                list_Off.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_Off.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_Off.Count; index++)
                    {
                        if (Aindex == list_Off[index])
                        {
                            list_Off.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            if (style_index == (int)AllSyncStyle.NoAnimation)
            {
                list_NoAnimation.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_NoAnimation.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_NoAnimation.Count; index++)
                    {
                        if (Aindex == list_NoAnimation[index])
                        {
                            list_NoAnimation.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            if (style_index == (int)AllSyncStyle.Rainbow)
            {
                list_Rainbow.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_Rainbow.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_Rainbow.Count; index++)
                    {
                        if (Aindex == list_Rainbow[index])
                        {
                            list_Rainbow.RemoveAt(index);
                            break;
                        }
                    }
                }
            }

            if (style_index == (int)AllSyncStyle.Music)
            {
                list_Music.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_Music.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_Music.Count; index++)
                    {
                        if (Aindex == list_Music[index])
                        {
                            list_Music.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
            // The CPUTemp list is handled like the others, even though StartAllSyncThread starts
            // its thread only under an extra condition.
            if (style_index == (int)AllSyncStyle.CPUTemp)
            {
                list_CPUTemp.Clear();
                for (int Aindex = 0; Aindex < indexs.Count; Aindex++)
                {
                    list_CPUTemp.Add(indexs[Aindex]);
                }
            }
            else
            {
                foreach (int Aindex in indexs)
                {
                    for (int index = 0; index < list_CPUTemp.Count; index++)
                    {
                        if (Aindex == list_CPUTemp[index])
                        {
                            list_CPUTemp.RemoveAt(index);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Decrements every stored index greater than index in all eleven lists, which matches how
        /// positions shift after the element at index is taken out of a sequence. For example,
        /// index 2 turns [1,3,5] into [1,2,4]. Entries equal to index are neither changed nor
        /// removed, so they must be removed separately if they should go.
        /// </summary>
        private void ChangeAllLists(int index)
        {
            #region index < list[], index>0
            for (int iBreathing = 0; iBreathing < list_Breathing.Count; iBreathing++)
            {
                if (index < list_Breathing[iBreathing])
                {
                    list_Breathing[iBreathing]--;
                }
            }
            for (int iFlashing = 0; iFlashing < list_Flashing.Count; iFlashing++)
            {
                if (index < list_Flashing[iFlashing])
                {
                    list_Flashing[iFlashing]--;
                }
            }
            for (int iMarquee = 0; iMarquee < list_Marquee.Count; iMarquee++)
            {
                if (index < list_Marquee[iMarquee])
                {
                    list_Marquee[iMarquee]--;
                }
            }
            for (int iColorShift = 0; iColorShift < list_ColorShift.Count; iColorShift++)
            {
                if (index < list_ColorShift[iColorShift])
                {
                    list_ColorShift[iColorShift]--;
                }
            }
            for (int iLapped = 0; iLapped < list_Lapped.Count; iLapped++)
            {
                if (index < list_Lapped[iLapped])
                {
                    list_Lapped[iLapped]--;
                }
            }
            for (int iSequence = 0; iSequence < list_Sequence.Count; iSequence++)
            {
                if (index < list_Sequence[iSequence])
                {
                    list_Sequence[iSequence]--;
                }
            }
            for (int iOff = 0; iOff < list_Off.Count; iOff++)
            {
                if (index < list_Off[iOff])
                {
                    list_Off[iOff]--;
                }
            }
            for (int iNoAnimation = 0; iNoAnimation < list_NoAnimation.Count; iNoAnimation++)
            {
                if (index < list_NoAnimation[iNoAnimation])
                {
                    list_NoAnimation[iNoAnimation]--;
                }
            }
            for (int iRainbow = 0; iRainbow < list_Rainbow.Count; iRainbow++)
            {
                if (index < list_Rainbow[iRainbow])
                {
                    list_Rainbow[iRainbow]--;
                }
            }
            for (int iMusic = 0; iMusic < list_Music.Count; iMusic++)
            {
                if (index < list_Music[iMusic])
                {
                    list_Music[iMusic]--;
                }
            }
            for (int iCPU = 0; iCPU < list_CPUTemp.Count; iCPU++)
            {
                if (index < list_CPUTemp[iCPU])
                {
                    list_CPUTemp[iCPU]--;
                }
            }
            #endregion
        }

        /// <summary>
        /// Calls SetDevicePathRainbow(0, false) before any abort. It then aborts the style threads,
        /// Thread_TimerSync and both Razer check threads.
        /// </summary>
        private void StopAllSyncThread()
        {
            SetDevicePathRainbow(0, false);
            // A null field means that thread was never created, so it is skipped. Fields are not
            // set back to null after Abort, so a later call aborts the same objects again until
            // StartAllSyncThread replaces them.
            if (Thread_TimerSync != null)
            {
                Thread_TimerSync.Abort();
            }
            if (Thread_TimerSyncNoAnimation != null)
            {
                Thread_TimerSyncNoAnimation.Abort();
            }
            if (Thread_TimerSyncOff != null)
            {
                Thread_TimerSyncOff.Abort();
            }
            if (Thread_TimerSyncRainbow != null)
            {
                Thread_TimerSyncRainbow.Abort();
            }            
            if (Thread_TimerSyncBreathing != null)
            {
                Thread_TimerSyncBreathing.Abort();
            }
            if (Thread_TimerSyncFlashing != null)
            {
                Thread_TimerSyncFlashing.Abort();
            }
            if (Thread_TimerSyncMarquee != null)
            {
                Thread_TimerSyncMarquee.Abort();
            }
            if (Thread_TimerSyncColorShift != null)
            {
                Thread_TimerSyncColorShift.Abort();
            }
            if (Thread_TimerSyncLapped != null)
            {
                Thread_TimerSyncLapped.Abort();
            }
            if (Thread_TimerSyncSequence != null)
            {
                Thread_TimerSyncSequence.Abort();
            }
            if (Thread_TimerSyncMusic != null)
            {
                Thread_TimerSyncMusic.Abort();
            }
            if (Thread_TimerSyncCPUTemp != null)
            {
                Thread_TimerSyncCPUTemp.Abort();
            }
            // Both Razer check threads are aborted here, but StartAllSyncThread recreates only
            // Thread_TimerRazerCheck and never starts Thread_TimerRazerSwitchCheck.
            if (Thread_TimerRazerCheck != null)
            {
                Thread_TimerRazerCheck.Abort();
            }            
            if (Thread_TimerRazerSwitchCheck != null)
            {
                Thread_TimerRazerSwitchCheck.Abort();
            }
        }
        /// <summary>
        /// Creates a new Thread for every style on each call, because a Thread object cannot be
        /// started a second time. The ThreadStart fields are reused, and any that are null are
        /// filled in first.
        /// </summary>
        private void StartAllSyncThread()
        {
            #region 重啟方案
            //No Animation
            if (ThreadStart_TimerSyncNoAnimation == null)
            {
                ThreadStart_TimerSyncNoAnimation = new ThreadStart(IlluminationMonitor_StyleNoAnimation);
            }
            // Assigning the new Thread drops the reference to the previous one. That is why
            // StopAllSyncThread has to run before this method.
            Thread_TimerSyncNoAnimation = new Thread(ThreadStart_TimerSyncNoAnimation);
            Thread_TimerSyncNoAnimation.Start();
            //Off
            if (ThreadStart_TimerSyncOff == null)
            {
                ThreadStart_TimerSyncOff = new ThreadStart(IlluminationMonitor_StyleOff);
            }
            Thread_TimerSyncOff = new Thread(ThreadStart_TimerSyncOff);
            Thread_TimerSyncOff.Start();
            //Rainbow
            if (ThreadStart_TimerSyncRainbow == null)
            {
                ThreadStart_TimerSyncRainbow = new ThreadStart(IlluminationMonitor_StyleRainbow);
            }
            Thread_TimerSyncRainbow = new Thread(ThreadStart_TimerSyncRainbow);
            Thread_TimerSyncRainbow.Start();
            //Breathing
            if (ThreadStart_TimerSyncBreathing == null)
            {
                ThreadStart_TimerSyncBreathing = new ThreadStart(IlluminationMonitor_StyleBreathing);
            }
            Thread_TimerSyncBreathing = new Thread(ThreadStart_TimerSyncBreathing);
            Thread_TimerSyncBreathing.Start();
            //Flashing
            if (ThreadStart_TimerSyncFlashing == null)
            {
                ThreadStart_TimerSyncFlashing = new ThreadStart(IlluminationMonitor_StyleFlashing);
            }
            Thread_TimerSyncFlashing = new Thread(ThreadStart_TimerSyncFlashing);
            Thread_TimerSyncFlashing.Start();
            //Marquee
            if (ThreadStart_TimerSyncMarquee == null)
            {
                ThreadStart_TimerSyncMarquee = new ThreadStart(IlluminationMonitor_StyleMarquee);
            }
            Thread_TimerSyncMarquee = new Thread(ThreadStart_TimerSyncMarquee);
            Thread_TimerSyncMarquee.Start();
            //ColorShift
            if (ThreadStart_TimerSyncColorShift == null)
            {
                ThreadStart_TimerSyncColorShift = new ThreadStart(IlluminationMonitor_StyleColorShift);
            }
            Thread_TimerSyncColorShift = new Thread(ThreadStart_TimerSyncColorShift);
            Thread_TimerSyncColorShift.Start();
            //Lapped
            if (ThreadStart_TimerSyncLapped == null)
            {
                ThreadStart_TimerSyncLapped = new ThreadStart(IlluminationMonitor_StyleLapped);
            }
            Thread_TimerSyncLapped = new Thread(ThreadStart_TimerSyncLapped);
            Thread_TimerSyncLapped.Start();
            //Sequence
            if (ThreadStart_TimerSyncSequence == null)
            {
                ThreadStart_TimerSyncSequence = new ThreadStart(IlluminationMonitor_StyleSequence);
            }
            Thread_TimerSyncSequence = new Thread(ThreadStart_TimerSyncSequence);
            Thread_TimerSyncSequence.Start();
            //Music            
            if (ThreadStart_TimerSyncMusic == null)
            {
                ThreadStart_TimerSyncMusic = new ThreadStart(IlluminationMonitor_StyleMusic);
            }
            Thread_TimerSyncMusic = new Thread(ThreadStart_TimerSyncMusic);
            Thread_TimerSyncMusic.Start();
            
            //CPUTemp
            if (ThreadStart_TimerSyncCPUTemp == null)
            {
                ThreadStart_TimerSyncCPUTemp = new ThreadStart(IlluminationMonitor_StyleCPUTemp);
            }
            // The CPUTemp thread is always created but is not always started. With no part items,
            // or when the check below fails, it stays unstarted until the next call replaces it.
            Thread_TimerSyncCPUTemp = new Thread(ThreadStart_TimerSyncCPUTemp);            
            if (MainData.List_PartItem.Count>0)
            {
                // Only the Style list of the first part item is checked for CPUTemp. The other
                // parts do not affect whether this thread starts.
                if (MainData.List_PartItem[0].Style.FindIndex(x => x == EnumStyle.CPUTemp) > -1)
                {
                    Thread_TimerSyncCPUTemp.Start();
                }
            }

            // The Razer check thread is created and started for every Platform_Type except 1. On
            // type 1 the field keeps whatever thread it last held.
            if (DataCenter.PlatformInfo.Platform_Type != 1)
            {
                if (ThreadStart_TimerRazerCheck == null)
                {
                    ThreadStart_TimerRazerCheck = new ThreadStart(IlluminationMonitor_RazerCheck);
                }                
                Thread_TimerRazerCheck = new Thread(ThreadStart_TimerRazerCheck);
                Thread_TimerRazerCheck.Start();
            }
            #endregion
        }
    }
}
