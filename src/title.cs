using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An empty component; attaching it changes nothing at runtime.
/// </summary>
public class title : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
