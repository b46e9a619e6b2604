/*
 * Moves the object to a random point inside a rectangle again and again with iTween. Start
 * launches a one-second linear move. When each move completes, iTween calls changePositon on the
 * same object, and that method launches the next move. The four bounds are public fields set from
 * outside the class.
 */
using UnityEngine;

public class RandomMovement : MonoBehaviour
{
    public float maxHeight;
    public float maxWidth;
    public float minHeight;
    public float minWidth;

    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(
            gameObject,            
            iTween.Hash
            (
                "x",
                GetRandomNumber(minWidth, maxWidth),
                "y",
                GetRandomNumber(minHeight, maxHeight),
                "time",
                1f, 
                "onComplete",
                "changePositon",
                "onCompleteTarget",
                gameObject,
                "easeType",
                iTween.EaseType.linear
            )
        );
    }
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// iTween finds this method by its name string, so renaming it stops the loop with no compile
    /// error.
    /// </summary>
    void changePositon()
    {
        iTween.MoveTo(
            gameObject,
            iTween.Hash
            (
                "x",
                GetRandomNumber(minWidth, maxWidth),
                "y",
                GetRandomNumber(minHeight, maxHeight),
                "time",
                1f,
                "onComplete",
                "changePositon",
                "onCompleteTarget",
                gameObject,
                "easeType",
                iTween.EaseType.linear
            )
        );
    }

    /// <summary>
    /// Random.Range for floats includes both ends, so equal minimum and maximum values pin that
    /// axis to one coordinate.
    /// </summary>
    public float GetRandomNumber(float minimum, float maximum)
    {
        return Random.Range(minimum, maximum);
    }
}
