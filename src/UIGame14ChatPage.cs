using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chat page; a clicked emoji's name goes into the chat input after what is typed there.
/// </summary>
public class UIGame14ChatPage : MonoBehaviour
{
    [SerializeField]
    InputField mInputField;

    public void OnSelectParam(GameObject item, string name)
    {
        mInputField.text += name;
    }
}
