using System.IO;
using UnityEngine;

namespace Assets.Scripts.Logic
{
    /// <summary>
    /// Saves RoleMgr's role data and tutorial records as JSON, a file each under
    /// Application.persistentDataPath.
    /// </summary>
    public static class DataSave
    {
        static string RoleDataPath { get { return Path.Combine(Application.persistentDataPath, "roledata.json"); } }
        static string GuideFilePath { get { return Path.Combine(Application.persistentDataPath, "guiderecord.json"); } }

        public static void Save()
        {
            File.WriteAllText(RoleDataPath, JsonUtility.ToJson(RoleMgr.Instance.roledata));
            File.WriteAllText(GuideFilePath, JsonUtility.ToJson(RoleMgr.Instance.guiderecord));
        }

        /// <summary>
        /// False when there is no save yet.
        /// </summary>
        public static bool LoadRoleData()
        {
            if (!File.Exists(RoleDataPath))
                return false;
            RoleMgr.Instance.roledata = JsonUtility.FromJson<RoleData>(File.ReadAllText(RoleDataPath));
            return true;
        }

        public static bool LoadGuideFile()
        {
            if (!File.Exists(GuideFilePath))
                return false;
            RoleMgr.Instance.guiderecord = JsonUtility.FromJson<GuideRecord>(File.ReadAllText(GuideFilePath));
            return true;
        }
    }
}
