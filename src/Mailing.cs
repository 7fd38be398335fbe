/*
 * Opens the device's default mail client with a support address filled in.
 */
using UnityEngine;

public class Mailing : MonoBehaviour
{
    
	public void EmailUs()
	{
		Application.OpenURL("mailto:support@example.com");
	}
}
