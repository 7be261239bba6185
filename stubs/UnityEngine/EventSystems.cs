// Stand-in for Unity's event system: the host sets the clicked button.
namespace UnityEngine.EventSystems;

public class EventSystem
{
	public static readonly EventSystem current = new();
	/// <summary>
	/// This is a plain field here; in Unity it is read-only and set with SetSelectedGameObject.
	/// </summary>
	public GameObject currentSelectedGameObject;
}
