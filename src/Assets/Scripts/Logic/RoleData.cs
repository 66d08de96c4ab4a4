using System.Collections.Generic;

namespace Assets.Scripts.Logic
{
    /// <summary>
    /// Level progress: ids of unlocked levels not yet finished, and of finished ones.
    /// </summary>
    [System.Serializable]
    public class RoleData
    {
        public List<int> unlock_unfinish_scenes = new List<int>();
        public List<int> unlock_finish_scenes = new List<int>();
    }
}
