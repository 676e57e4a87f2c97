/*
 * Clicking sends a fixed GET request through WWW; the coroutine waits for the reply and then shows
 * its body in readout.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class SendData : MonoBehaviour
{
    public GUIText readout;

    public IEnumerator OnMouseDown() 
    {
        
            var url = "http://test.example/unity/insert.php?firstname=Jane&lastname=Doe&phone=0000000000&email=jane.doe@mail.example&picfile=mrunity.jpg&caption=hello";
            var www = new WWW(url);
            yield return www;
            readout.text = www.text;
        }

    }
