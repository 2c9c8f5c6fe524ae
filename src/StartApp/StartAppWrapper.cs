/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using UnityEngine;

namespace StartApp {
	public class StartAppWrapper : MonoBehaviour
	{
	
	}
}
