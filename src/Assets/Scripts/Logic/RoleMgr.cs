/*
 * Keeps the player's scene progress and completed guides in one lazily created shared instance and
 * saves them through DataSave. Init loads saved data or seeds defaults. A guide counts as done
 * once its id (0 for main, 1 for level one) is in guide_record, and each finish call saves at
 * once.
 */
using UnityEngine;

namespace Assets.Scripts.Logic
{
    public class RoleMgr
    {
        public RoleData roledata = new RoleData();
        public GuideRecord guiderecord = new GuideRecord();

        /// <summary>
        /// Built on first Instance access, so all callers share one set of data.
        /// </summary>
        static RoleMgr instance;
        public static RoleMgr Instance
        {
            get
            {
                if (instance == null)
                    instance = new RoleMgr();
                return instance;
            }
        }

        public bool init = false;

        public bool CheckSceneFinished(int id)
        {
            return roledata.unlock_finish_scenes.Contains(id);
        }
        public bool CheckSceneUnlock(int id)
        {
            return true;
        }

        public bool IsMainGuideActive()
        {
            return !guiderecord.guide_record.Contains(0);
        }
        public void FinishMainGuide()
        {
            guiderecord.guide_record.Add(0);
            DataSave.Save();
        }


        public bool IsLevel1GuideActive()
        {
            return !guiderecord.guide_record.Contains(1);
        }
        public void FinishLevel1Guide()
        {
            guiderecord.guide_record.Add(1);
            DataSave.Save();
        }
        /// <summary>
        /// If role data fails to load, scene 11 is seeded as unlocked and saved so a first run has
        /// one scene.
        /// </summary>
        public void Init()
        {
            if (!DataSave.LoadRoleData())
            {
                roledata.unlock_unfinish_scenes.Add(11);
                DataSave.Save();
            }
            if (!DataSave.LoadGuideFile())
            {
                DataSave.Save();
            }
            init = true;
        }
        public void Reset()
        {
            roledata.unlock_unfinish_scenes.Clear();
            roledata.unlock_finish_scenes.Clear();
            roledata.unlock_unfinish_scenes.Add(11);
            DataSave.Save();
        }
    }
}
