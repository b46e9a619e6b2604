/*
 * Loads a sprite from Resources at the folder set by setTexturePath plus a slash and the name. If
 * no folder was set, the path becomes a slash and the name.
 */
using UnityEngine;

public class SpriteHandler {

    string currentFolder;

    public SpriteHandler()
    {
    }

    public void setTexturePath(string currentFolder)
    {
        this.currentFolder = currentFolder;
    }

    public Sprite getSprite(string spriteName)
    {

        return Resources.Load<Sprite>(currentFolder + "/" + spriteName);
    }


}
