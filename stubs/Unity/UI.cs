// Stand-in for Unity's UnityEngine.UI, UnityEngine.EventSystems and UnityEngine.AI: only the
// members that the game's scripts call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace UnityEngine.AI
{
    /// <summary>There is no NavMesh here: the agent keeps the destination that it is given.</summary>
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination { get; set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}
