// Stand-in for the Unity engine: pointer events and a raycast over BoxCollider2D.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public class PointerEventData
    {
        public Vector2 position;
    }

    public class EventSystem
    {
        public static EventSystem current = new EventSystem();

        /// <summary>Every active object whose BoxCollider2D holds the pointer's position.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            // Results stay in scene order and need no raycaster; Unity's EventSystem sorts hits
            // and needs a raycaster.
            foreach (var obj in Engine.scene.Where(o => o.activeSelf && o.GetComponent<BoxCollider2D>() is BoxCollider2D box && box.OverlapPoint(eventData.position)))
                raycastResults.Add(new RaycastResult { gameObject = obj });
        }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T>(T handler, PointerEventData eventData);

        public static EventFunction<IPointerClickHandler> pointerClickHandler = (handler, eventData) => handler.OnPointerClick(eventData);

        public static void Execute<T>(GameObject target, PointerEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            foreach (var handler in target.components.OfType<T>().ToList()) functor(handler, eventData);
        }
    }
}
