using UnityEngine;
/// <summary>
/// Used internally in Reporter.
/// </summary>
public class ReporterGUI : MonoBehaviour
{
    private Reporter reporter;
    private void Awake()
    {
        reporter = this.gameObject.GetComponent<Reporter>();
    }
 private void OnGUI()
    {
        // Forwards OnGUI so Reporter draws from here; Awake needs a Reporter on the same object.
        reporter.OnGUIDraw();
    }
}
