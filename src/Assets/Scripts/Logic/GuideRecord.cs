using System.Collections.Generic;

namespace Assets.Scripts.Logic
{
    /// <summary>
    /// Ids of finished tutorials: 0 the main tutorial, 1 level 1.
    /// </summary>
    [System.Serializable]
    public class GuideRecord
    {
        public List<int> guide_record = new List<int>();
    }
}
