/*
 * Extension methods that change one component of a Transform's position, rotation or scale, of a
 * Rigidbody's velocity, or the alpha of a Text, Image or Material color, and keep the other
 * components as they were. Each one reads the current value, builds a new Vector3 or Color with
 * one field replaced or offset, and writes it back in one assignment. SceneManager uses
 * SetLocalPositionZ, SetPositionZ and SetImageA to layer panels and to fade its click blocker.
 */
using UnityEngine;
using UnityEngine.UI;

public static class DateSetting
{
    /// <summary>
    /// Offsets rather than replaces: with a local y of 3 and y of -1, the new local y is 2, and x
    /// and z are copied unchanged.
    /// </summary>
    public static void AddLocalPositionY(this Transform transform, float y)
    {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + y, transform.localPosition.z);
    }

    /// <summary>
    /// Transform properties return Vector3 copies, so a single field cannot be assigned in place;
    /// the whole vector is rebuilt and reassigned.
    /// </summary>
    public static void SetLocalPositionX(this Transform transform, float x)
    {
        transform.localPosition = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
    }

    public static void SetLocalPositionY(this Transform transform, float y)
    {
        transform.localPosition = new Vector3(transform.localPosition.x, y, transform.localPosition.z);
    }

    public static void SetLocalPositionZ(this Transform transform, float z)
    {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, z);
    }

    /// <summary>
    /// Works in world space, so under a moved, rotated or scaled parent the resulting local
    /// position depends on that parent.
    /// </summary>
    public static void SetPositionX(this Transform transform, float x)
    {
        transform.position = new Vector3(x, transform.position.y, transform.position.z);
    }

    public static void SetPositionY(this Transform transform, float y)
    {
        transform.position = new Vector3(transform.position.x, y, transform.position.z);
    }

    public static void SetPositionZ(this Transform transform, float z)
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, z);
    }

    /// <summary>
    /// Unity derives Euler angles from the stored rotation, so the untouched axes read back may
    /// come in a different but equivalent form, such as 0 to 360 instead of negative values.
    /// </summary>
    public static void SetLocalEulerAnglesX(this Transform transform, float x)
    {
        transform.localEulerAngles = new Vector3(x, transform.localEulerAngles.y, transform.localEulerAngles.z);
    }

    public static void SetLocalEulerAnglesY(this Transform transform, float y)
    {
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, y, transform.localEulerAngles.z);
    }

    public static void SetLocalEulerAnglesZ(this Transform transform, float z)
    {
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, z);
    }

    public static void SetEulerAnglesX(this Transform transform, float x)
    {
        transform.eulerAngles = new Vector3(x, transform.eulerAngles.y, transform.eulerAngles.z);
    }

    public static void SetEulerAnglesY(this Transform transform, float y)
    {
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, y, transform.eulerAngles.z);
    }

    public static void SetEulerAnglesZ(this Transform transform, float z)
    {
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, z);
    }

    public static void SetLocalScaleX(this Transform transform, float x)
    {
        transform.localScale = new Vector3(x, transform.localScale.y, transform.localScale.z);
    }

    public static void SetLocalScaleY(this Transform transform, float y)
    {
        transform.localScale = new Vector3(transform.localScale.x, y, transform.localScale.z);
    }

    public static void SetLocalScaleZ(this Transform transform, float z)
    {
        transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, z);
    }


    /// <summary>
    /// Replaces one axis of the body's velocity directly; the other two axes keep whatever the
    /// physics step left them.
    /// </summary>
    public static void SetVelocityX(this Rigidbody rigidbody, float x)
    {
        rigidbody.velocity = new Vector3(x, rigidbody.velocity.y, rigidbody.velocity.z);
    }

    public static void SetVelocityY(this Rigidbody rigidbody, float y)
    {
        rigidbody.velocity = new Vector3(rigidbody.velocity.x, y, rigidbody.velocity.z);
    }

    public static void SetVelocityZ(this Rigidbody rigidbody, float z)
    {
        rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, z);
    }

    /// <summary>
    /// Adds to the current value: an x velocity of 2 with x of 3 becomes 5.
    /// </summary>
    public static void AddVelocityX(this Rigidbody rigidbody, float x)
    {
        rigidbody.velocity = new Vector3(rigidbody.velocity.x + x, rigidbody.velocity.y, rigidbody.velocity.z);
    }

    public static void AddVelocityY(this Rigidbody rigidbody, float y)
    {
        rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y + y, rigidbody.velocity.z);
    }

    public static void AddVelocityZ(this Rigidbody rigidbody, float z)
    {
        rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, rigidbody.velocity.z + z);
    }

    /// <summary>
    /// Alpha runs from 0, invisible, to 1, opaque; red, green and blue are kept.
    /// </summary>
    public static void SetTextA(this Text text, float a)
    {
        text.color = new Color(text.color.r, text.color.g, text.color.b, a);
    }

    public static void SetImageA(this Image image, float a)
    {
        image.color = new Color(image.color.r, image.color.g, image.color.b, a);
    }

    /// <summary>
    /// 设置颜色的透明度
    /// </summary>
    public static void SetColorA(this Material matrial, float a)
    {
        // Changes the Material object itself, so every renderer sharing that instance picks up the
        // new alpha.
        matrial.color = new Color(matrial.color.r, matrial.color.g, matrial.color.b, a);
    }
}
