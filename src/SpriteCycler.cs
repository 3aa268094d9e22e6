using UnityEngine;

public class SpriteCycler {
    private Sprite[] sprites;
    private int index;

    public SpriteCycler(Sprite[] sprites) {
        this.sprites = sprites;
    }

    /// <summary>
    /// The frames in turn, back to the first after the last.
    /// </summary>
    public Sprite Next() {
        Sprite sprite = sprites[index];
        index = (index + 1) % sprites.Length;
        return sprite;
    }
}
