/*
 * Forwards pointer clicks from this UI element to a chosen target under it: OnPointerClick
 * raycasts all UI under the pointer and runs the click handler only on the hit that equals target.
 * The down and up handlers do nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class EventPermeate : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    [HideInInspector]
    public GameObject target;  //点击后透传的对象，由点击处的UI对象传入

    //定义一些相关事件用的占位实现，EventPermeate既支持OnClick也支持OnDown、OnUp
    //如果将OnClick和OnDown、OnUp混合使用，将导致事件错乱
    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.pointerClickHandler);
    }
    /// <summary>
    /// 将点击透传给所选择的对象，注意点击源在被透传对象之上
    /// </summary>
    /// <typeparam name="T">透传对象的类型</typeparam>
    /// <param name="data">PointerEventData点击数据</param>
    /// <param name="function">被透传对象需要执行的事件</param>
    public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {
        // A fresh list each call; RaycastAll fills it with every UI hit at the pointer position.
        List<RaycastResult> raycastResults = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, raycastResults);

        for (int i = 0; i < raycastResults.Count; i++)
        {
            // Only the first match is executed and the loop stops, so the target gets at most one
            // click; a null target or one not under the pointer gets none.
            if (target == raycastResults[i].gameObject)
            {

                ExecuteEvents.Execute<T>(raycastResults[i].gameObject, data, function);
                break;
            }
        }
    }
}
