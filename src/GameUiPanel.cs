/*
 * Base for game panels. Options decide whether a blur is shown, and ShouldHideBackground returns
 * the opposite. FocusToEntity shifts the panel left and asks the current WorldView to focus on a
 * tile entity.
 */
using UnityEngine;

public class PanelOptions
{
    public bool showBlur = false;
    public bool animateIn = true;

    /// <summary>
    /// The blur argument overwrites the field's false initializer, so new PanelOptions() means blur
    /// on, and animateIn stays true unless changed.
    /// </summary>
    public PanelOptions(bool blur = true)
    {
        showBlur = blur;
    }
}

public class GameUiPanel : MonoBehaviour
{
    public PanelOptions Options;

    #region public properties

    public TileEntity FocusedEntity { get; private set; }

    #endregion

    public virtual bool ShouldShowBlur()
    {
        // With no Options the panel shows a blur.
        var showBlur = Options != null ? Options.showBlur : true;
        return showBlur;
    }

    public virtual bool ShouldHideBackground()
    {
        return !ShouldShowBlur();
    }

    public virtual void FocusToEntity(TileEntity entity, bool withZoomOut = false)
    {
        if (!WorldView.current)
        {
            return;
        }

        // FocusedEntity is recorded only when a WorldView exists.
        FocusedEntity = entity;

        // offset the panel along the X to make the building view focus more to the right hand side
        Vector3 pos = transform.localPosition;

        // Local x offsets: -180 on tablets, -120 on SD screen ratios, -220 otherwise.
        if (PandaDevice.IsTablet)
            pos.x = -180;
        else if (PandaDevice.IsSDScreenRatio())
            pos.x = -120;
        else
            pos.x = -220;

        transform.localPosition = pos;

        WorldView.current.FocusToEntityFromUI(entity);
    }

    public virtual bool ShouldShow()
    {
        return true;
    }
}
