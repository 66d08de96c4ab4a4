using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonSelect : MonoBehaviour, IPointerClickHandler
{
    //static 使index对成个类所共有
    static int select_index = 1;
    /// <summary>
    /// index belongs to each button, while select_index is one value shared by all.
    /// </summary>
    public int index;
    GameObject select_effect;
    public void OnPointerClick(PointerEventData eventData)
    {
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
