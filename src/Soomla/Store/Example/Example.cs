using UnityEngine;

namespace Soomla.Store.Example {
	/// <summary>
	/// Opens the demo store window as soon as this object starts.
	/// </summary>
	public class Example : MonoBehaviour {
		// Use this for initialization
		void Start () {
			ExampleWindow.OpenWindow();
		}
	}
}
