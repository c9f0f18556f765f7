/*
 * Posts a contact form with name, email and message fields to a web endpoint using WWWForm.
 * Clicking Send builds the form and starts the Send coroutine. mAllowSending allows only one
 * submission at a time. The flag is set back five seconds after the request finishes, whatever its
 * outcome, by FormSubmissionFeedback. The input fields start with placeholder text.
 */
using UnityEngine;
using System.Collections;
using CoreGameKit;

public class ContactControl : MonoBehaviour
{
    int messagesSent;

    string formUrl = "http://www.game-site.example/contact.php";

    public GameObject SendButton;
    public UIInput Name;
    public UIInput Email;
    public UIInput Message;

    /// <summary>
    /// Gate for sending, cleared when a request starts and set again by FormSubmissionFeedback.
    /// </summary>
    bool mAllowSending = true; 

    string defaultName = "Name";
    string defaultEmail = "email@example.com";
    string defaultMessage = "Message";

    void OnEnable()
    {
        UIEventListener.Get(SendButton).onClick += OnSendButtonClick;
    }

    void OnDisable()
    {
        UIEventListener.Get(SendButton).onClick -= OnSendButtonClick;
    }

    // Use this for initialization
    void Start()
    {
        SetFormToDefault();
    }

    void SetFormToDefault()
    {
        Name.text = defaultName;
        Email.text = defaultEmail;
        Message.text = defaultMessage;  
    }


    bool VerifyInput(string name, string email, string message)
    {
        return true; 
    }

    void ClearForm()
    {
    
    }

    void OnSendButtonClick(GameObject go)
    {
        if(VerifyInput(Name.text, Email.text, Message.text))
        {        
            WWWForm form = new WWWForm();

            form.AddField("name", Name.text);
            form.AddField("email", Email.text);
            // The message gets the build type, build ID and loaded scene name appended, for
            // example "Hi [Release/42]Scene: Menu".
            form.AddField("message", Message.text + " [" + GAME.BuildType.Name + "/" + GAME.BuildID + "]" + "Scene: " + Application.loadedLevelName);
            StartCoroutine(Send(form));
        }
        else
        {
            Debug.Log("Input fail");
        }
    }

    IEnumerator Send(WWWForm form)
    {
        // A click while the gate is closed starts a coroutine that ends at once, so that form is
        // dropped and never sent.
        if(mAllowSending)
        {
            mAllowSending = false; 
            WWW www = new WWW(formUrl, form);
            // Suspends until the request completes; an error string is set on failure and null on
            // success.
            yield return www;
            if(www.error != null)
            {
                Debug.Log("We have error message: " + www.error);
            }
            else
            {
                Debug.Log("Form submission success!");
            }
            // The cooldown starts after both errors and successes.
            StartCoroutine(FormSubmissionFeedback());
        }    
    }

    IEnumerator FormSubmissionFeedback()
    {
        Debug.Log("Thanks for feedback!");
        yield return new WaitForSeconds(5.0f);
        mAllowSending = true; 
    }

    void OnFormSubmit()
    {
    
    }
}
