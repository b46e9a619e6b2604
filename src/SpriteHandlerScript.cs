/*
 * Does the same lookup as SpriteHandler, with debug logs on construction and on folder change.
 * getSprite returns null when Resources has no sprite at that path.
 */
using UnityEngine;

public class SpriteHandlerScript {

    string currentFolder;

    public SpriteHandlerScript()
    {
        Debug.Log("Sprite handler constructor");
    }

    public void setTexturePath(string currentFolder)
    {
        Debug.Log("Sprite handler set current Folder");
        this.currentFolder = currentFolder;
    }

    public Sprite getSprite(string spriteName)
    {

        return Resources.Load<Sprite>(currentFolder + "/" + spriteName);
    }


}
