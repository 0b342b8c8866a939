// Stand-in for Unity's UnityEngine.EventSystems: the pointer event data and the drag and pointer-enter handler interfaces.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }

    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }

    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }

    /// <summary>One pointer (a finger) as the event system tracks it; positions in screen pixels.</summary>
    public class PointerEventData
    {
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public GameObject pointerDrag { get; set; }
        public GameObject pointerEnter { get; set; }
    }
}
