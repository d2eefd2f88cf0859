using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scroll entry that shows its own index as text.
/// </summary>
public class Item : MonoBehaviour
{
    public Text text;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetText(int index)
    {
        text.text = index.ToString();
    }
}
