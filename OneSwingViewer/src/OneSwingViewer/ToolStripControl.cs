/*
 * Keeps one process-wide list of toolbar entries, each a named control with two visibility flags.
 * The first getInstance call loads the list from the ToolBar setting or, when that setting is
 * null, builds the fifteen-entry ver1_5 layout. getToolStripInfo then looks up or adds entries by
 * name, and save puts the list back into the setting. The setUI and hideUI methods rewrite the
 * list into one of two preset layouts.
 */
using System;
using System.Collections.Generic;

namespace OneSwingViewer
{
    public class ToolStripControl
    {
        private static ToolStripControl tsc = null;

        private static Object lockObj = new Object();

        private List<ToolStripInfo> toolList; //初期化の必要あり

        public static ToolStripControl getInstance()
        {
            // The check and the construction both happen under the lock, so concurrent first calls
            // build one instance.
            lock (lockObj)
            {
                if (tsc == null)
                {
                    tsc = new ToolStripControl();
                }
            }

            return tsc;
        }

        private ToolStripControl()
        {
            //Version1.0での設定の記憶
            toolList = Properties.Settings.Default.ToolBar;
            // A stored list is used as is, even if it is empty; only a null one gets the built-in
            // layout.
            if (toolList == null)
            {
                toolList = new List<ToolStripInfo>();

                //1.5仕様
                setUI_ver1_5();
            }
        }

        /// <summary>
        /// Returns the stored entry itself, so setting Visible or ShowDefault on the result changes
        /// what save stores. An unknown name gets a new visible entry appended under that name. A
        /// null or empty name skips the lookup and appends a fresh entry on every call.
        /// </summary>
        public ToolStripInfo getToolStripInfo(string name)
        {
            ToolStripInfo newTool = new ToolStripInfo();
            if (!string.IsNullOrEmpty(name))
            {
                for (int i = 0; i < toolList.Count; i++)
                {
                    if (name.Equals(toolList[i].Name))
                    {
                        newTool = toolList[i];
                        break;
                    }
                }

            }

            // A found entry has a non-empty Name, because it equalled a non-empty name, so this
            // branch runs only for entries created above.
            if (string.IsNullOrEmpty(newTool.Name))
            {
                newTool.Name = name;
                toolList.Add(newTool);
            }

            return newTool;
        }

        public void save()
        {
            // Stores the list reference itself, not a copy.
            Properties.Settings.Default.ToolBar = toolList;
        }

        /// <summary>
        /// Clear drops every entry, including objects handed out earlier by getToolStripInfo;
        /// changes to those no longer reach the list. All fifteen new entries keep the
        /// ToolStripInfo defaults, so each one is visible and shown by default.
        /// </summary>
        public void setUI_ver1_5()
        {
            toolList.Clear();

            ToolStripInfo newTool = new ToolStripInfo();
            newTool.Name = "button_home";
            toolList.Add(newTool);

            ToolStripInfo newTool2 = new ToolStripInfo();
            newTool2.Name = "button_drawer";
            toolList.Add(newTool2);

            ToolStripInfo newTool3 = new ToolStripInfo();
            newTool3.Name = "button_back";
            toolList.Add(newTool3);

            ToolStripInfo newTool4 = new ToolStripInfo();
            newTool4.Name = "button_forward";
            toolList.Add(newTool4);

            ToolStripInfo newTool5 = new ToolStripInfo();
            newTool5.Name = "button_small";
            toolList.Add(newTool5);

            ToolStripInfo newTool6 = new ToolStripInfo();
            newTool6.Name = "button_large";
            toolList.Add(newTool6);

            ToolStripInfo newTool7 = new ToolStripInfo();
            newTool7.Name = "button_add";
            toolList.Add(newTool7);

            ToolStripInfo newTool8 = new ToolStripInfo();
            newTool8.Name = "button_dic";
            toolList.Add(newTool8);

            ToolStripInfo newTool9 = new ToolStripInfo();
            newTool9.Name = "button_srchOpt";
            toolList.Add(newTool9);

            ToolStripInfo newTool10 = new ToolStripInfo();
            newTool10.Name = "panel_srchTxt";
            toolList.Add(newTool10);

            ToolStripInfo newTool11 = new ToolStripInfo();
            newTool11.Name = "button_srch";
            toolList.Add(newTool11);

            ToolStripInfo newTool12 = new ToolStripInfo();
            newTool12.Name = "panel_detail";
            toolList.Add(newTool12);

            ToolStripInfo newTool13 = new ToolStripInfo();
            newTool13.Name = "panel_headWord";
            toolList.Add(newTool13);

            ToolStripInfo newTool14 = new ToolStripInfo();
            newTool14.Name = "panel_fullText";
            toolList.Add(newTool14);

            ToolStripInfo newTool15 = new ToolStripInfo();
            newTool15.Name = "panel_selectBook";
            toolList.Add(newTool15);
        }

        /// <summary>
        /// ver1.5ベース
        /// </summary>
        public void hideUI_ver1_5()
        {
            // These are the same four entries that setUI_ver1_0 creates hidden. Here the list's
            // order and its other entries stay as they are, and names missing from the list are
            // not added.
            List<string> hide = new List<string>();
            hide.Add("button_home");
            hide.Add("panel_detail");
            hide.Add("panel_fullText");
            hide.Add("panel_selectBook");

            for (int i = 0; i < toolList.Count; i++)
            {
                if (hide.Contains(toolList[i].Name))
                {
                    toolList[i].Visible = false;
                    toolList[i].ShowDefault = false;
                }
            }
        }

        /// <summary>
        /// Uses the same fifteen names in the same order as setUI_ver1_5, but button_home,
        /// panel_detail, panel_fullText and panel_selectBook start with both flags false.
        /// </summary>
        public void setUI_ver1_0()
        {
            toolList.Clear();

            ToolStripInfo newTool = new ToolStripInfo();
            newTool.Name = "button_home";
            newTool.Visible = false;
            newTool.ShowDefault = false;
            toolList.Add(newTool);

            ToolStripInfo newTool2 = new ToolStripInfo();
            newTool2.Name = "button_drawer";
            toolList.Add(newTool2);

            ToolStripInfo newTool3 = new ToolStripInfo();
            newTool3.Name = "button_back";
            toolList.Add(newTool3);

            ToolStripInfo newTool4 = new ToolStripInfo();
            newTool4.Name = "button_forward";
            toolList.Add(newTool4);

            ToolStripInfo newTool5 = new ToolStripInfo();
            newTool5.Name = "button_small";
            toolList.Add(newTool5);

            ToolStripInfo newTool6 = new ToolStripInfo();
            newTool6.Name = "button_large";
            toolList.Add(newTool6);

            ToolStripInfo newTool7 = new ToolStripInfo();
            newTool7.Name = "button_add";
            toolList.Add(newTool7);

            ToolStripInfo newTool8 = new ToolStripInfo();
            newTool8.Name = "button_dic";
            toolList.Add(newTool8);

            ToolStripInfo newTool9 = new ToolStripInfo();
            newTool9.Name = "button_srchOpt";
            toolList.Add(newTool9);

            ToolStripInfo newTool10 = new ToolStripInfo();
            newTool10.Name = "panel_srchTxt";
            toolList.Add(newTool10);

            ToolStripInfo newTool11 = new ToolStripInfo();
            newTool11.Name = "button_srch";
            toolList.Add(newTool11);

            ToolStripInfo newTool12 = new ToolStripInfo();
            newTool12.Name = "panel_detail";
            newTool12.Visible = false;
            newTool12.ShowDefault = false;
            toolList.Add(newTool12);

            ToolStripInfo newTool13 = new ToolStripInfo();
            newTool13.Name = "panel_headWord";
            toolList.Add(newTool13);

            ToolStripInfo newTool14 = new ToolStripInfo();
            newTool14.Name = "panel_fullText";
            newTool14.Visible = false;
            newTool14.ShowDefault = false;
            toolList.Add(newTool14);

            ToolStripInfo newTool15 = new ToolStripInfo();
            newTool15.Name = "panel_selectBook";
            newTool15.Visible = false;
            newTool15.ShowDefault = false;
            toolList.Add(newTool15);
        }
    }
}
