// Stands in for NGUI: the widgets, scroll view and NGUITools.AddChild the game calls.
using UnityEngine;

public class UIWidget : MonoBehaviour {
    public Color color = Color.white;
    public float alpha { get { return color.a; } set { color.a = value; } }
}

// Text is measured with fixed glyph width and line height: width = longest line * CharWidth,
// height = line count * LineHeight.
public class UILabel : UIWidget {
    public float CharWidth = 10f;
    public float LineHeight = 20f;
    public string text = "";

    public Vector2 printedSize {
        get {
            string[] lines = text.Split('\n');
            float longest = 0f;
            foreach (string line in lines) longest = Mathf.Max(longest, line.Length);
            return new Vector2(longest * CharWidth, lines.Length * LineHeight);
        }
    }

    public Vector2 localSize { get { return printedSize; } }
}

public class UISprite : UIWidget {
    public string spriteName;
}

public class UIScrollView : MonoBehaviour {
    public void ResetPosition() {
        transform.localPosition = Vector3.zero;
    }
}

public static class NGUITools {
    public static GameObject AddChild(GameObject parent, GameObject prefab) {
        GameObject child = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        child.transform.parent = parent.transform;
        child.transform.localPosition = Vector3.zero;
        child.transform.localScale = Vector3.one;
        child.layer = parent.layer;
        return child;
    }
}
