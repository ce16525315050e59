/*
 * Lays out a grid of child objects inside a rectangle: the clip range of this object's UIPanel, or
 * the bounds field if there is none. In the widths and heights lists, a positive entry is a fixed
 * pixel size and zero means the size is measured from that column's or row's active cells. A
 * negative entry is a weight for sharing the space left over. Layout computes the sizes, then
 * ApplySizes walks the row-major cells array and fits each object to its rectangle through the
 * ResizeChild overloads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FlexTable : MonoBehaviour
{
    /// <summary>
    /// Checked each frame; when true, the next Update runs Layout once and clears it.
    /// </summary>
    public bool relayoutNextUpdate;

    [HideInInspector]
    public List<int> widths = new List<int> { 100 };
    [HideInInspector]
    public List<int> heights = new List<int> { 20 };
    /// <summary>
    /// Row-major grid: the object for column x and row y sits at index y * widths.Count + x.
    /// </summary>
    public GameObject[] cells = new GameObject[1];

    /// <summary>
    /// Layout area in local space when there is no UIPanel; ComputeCellSizes uses its size, and
    /// ApplySizes also uses its min.x and max.y.
    /// </summary>
    public Bounds bounds = new Bounds();

    private int[] computedWidths;
    private int[] computedHeights;

    /// <summary>
    /// Chooses how to fit obj to cellBounds by its type. An inactive GameObject is skipped. One
    /// with FlexResizerProxy forwards each proxy target. A clipped UIPanel has its clip range
    /// resized, and an object with a UISprite is placed and scaled. Anything else is only moved so
    /// its widget bounds centre on the cell. Components passed directly go to the matching overload
    /// and a BoxCollider is sized here. Other types, and null, are ignored.
    /// </summary>
    private void ResizeChild(object obj, Bounds cellBounds)
    {
        GameObject child = (obj as GameObject);
        if (child)
        {
            if (!child.activeSelf)
            {
                return;
            }

            // allow any other FlexTables or flex UIPanels to recurse
            FlexResizerProxy proxy = child.GetComponent<FlexResizerProxy>();
            if (proxy != null)
            {
                foreach (UnityEngine.Object target in proxy.target)
                {
                    ResizeChild(target, cellBounds);
                }
                return;
            }
            UIPanel childPanel = child.GetComponent<UIPanel>();

            if (childPanel != null && childPanel.clipping != UIPanel.ClippingMode.None)
            {
                ResizeChild(childPanel, cellBounds);
                return;
            }
            // secondarily any sprites
            UISprite childSprite = child.GetComponent<UISprite>();
            if (childSprite)
            {
                ResizeChild(child.transform, cellBounds);
                return;
            }
            // otherwise move it to center
            Bounds childBounds = NGUIMath.CalculateRelativeWidgetBounds(this.transform, child.transform);
            child.transform.localPosition += cellBounds.center - childBounds.center;
        }
        else
        {
            // special case, sprites are good
            UISprite sprite = (obj as UISprite);
            if (sprite)
            {
                ResizeChild(sprite.transform, cellBounds);
                return;
            }
            // special case, flex things are good
            Transform transform = (obj as Transform);
            if (transform)
            {
                ResizeChild(transform, cellBounds);
                return;
            }
            // special case, we can set collider boxes
            BoxCollider collider = (obj as BoxCollider);
            if (collider)
            {
                collider.size = cellBounds.size;
                // Leaves the transform where position plus collider centre equals the cell centre:
                // a collider centre of (0,10,0) and a cell centre of (50,-20,0) give localPosition
                // (50,-30,0).
                collider.transform.localPosition += cellBounds.center - (collider.transform.localPosition + collider.center);
                return;
            }
            // special case, we can resize clipped panels
            UIPanel panel = (obj as UIPanel);
            if (panel != null && panel.clipping != UIPanel.ClippingMode.None)
            {
                ResizeChild(panel, cellBounds);
                return;
            }
        }
    }

    /// <summary>
    /// Keeps z and sets localScale to the cell size, so a 60 by 20 cell gives scale (60, 20, 1).
    /// </summary>
    private void ResizeChild(Transform childTransform, Bounds cellBounds)
    {
        childTransform.localPosition = new Vector3(cellBounds.center.x, cellBounds.center.y, childTransform.localPosition.z);
        childTransform.localScale = cellBounds.size;
        return;
    }

    /// <summary>
    /// Keeps the clip centre, replaces its size and moves the panel so that position plus clip
    /// centre is the cell centre. Example: clip (10, 5, 200, 100) and an 80 by 40 cell centred at
    /// (40, -20) give clip (10, 5, 80, 40) and localPosition (30, -25, 0).
    /// </summary>
    private void ResizeChild(UIPanel panel, Bounds cellBounds)
    {
        Vector4 clipRange = panel.clipRange;
        Bounds existingBounds = new Bounds(new Vector3(clipRange.x, clipRange.y), new Vector3(clipRange.z, clipRange.w, 1.0f));
        existingBounds.size = cellBounds.size;
        panel.clipRange = new Vector4(existingBounds.center.x, existingBounds.center.y, existingBounds.size.x, existingBounds.size.y);

        panel.transform.localPosition += cellBounds.center - (panel.transform.localPosition + existingBounds.center);
    }

    void Awake()
    {
        EnsureCellSize();
    }

    /// <summary>
    /// Array.Resize keeps entries by flat index, so a new column count reflows cells. Going from 2
    /// to 3 columns moves index 2 from row 1 column 0 to row 0 column 2. New slots are null.
    /// </summary>
    public void EnsureCellSize()
    {
        int cellsWantedLength = widths.Count * heights.Count;
        if (cells.Length != cellsWantedLength)
            Array.Resize(ref cells, cellsWantedLength);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (relayoutNextUpdate)
        {
            Layout();
            relayoutNextUpdate = false;
        }
    }

    /// <summary>
    /// Total sizes are rounded to whole pixels; ApplySizes depends on the computed arrays this
    /// fills.
    /// </summary>
    public void Layout()
    {
        UIPanel panel = GetComponent<UIPanel>();        
        if (panel != null)
        {
            ComputeCellSizes(Mathf.RoundToInt(panel.clipRange.z),Mathf.RoundToInt(panel.clipRange.w));
        }
        else
        {
            ComputeCellSizes(Mathf.RoundToInt(bounds.size.x), Mathf.RoundToInt(bounds.size.y));
        }        
        ApplySizes();
    }

    /// <summary>
    /// Row-major order; with 3 columns, index 4 gives x 1, y 1. cells.Length must not exceed
    /// widths.Count * heights.Count, or the callback's heights[y] goes out of range.
    /// </summary>
    void CellIterator(Action<GameObject, int, int> it)
    {
        for (int i = 0; i < cells.Length; ++i)
        {
            int x = i % widths.Count;
            int y = i / widths.Count;
            it(cells[i], x, y);
        }
    }

    void ApplySizes()
    {
        // Rows run top down from the area's max.y and columns left to right from its min.x, both
        // rounded to whole pixels; the area is the panel clip range if there is a panel, else bounds.
        Bounds area = bounds;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            area = new Bounds(new Vector3(panel.clipRange.x, panel.clipRange.y), new Vector3(panel.clipRange.z, panel.clipRange.w, 1.0f));
        }
        int y = Mathf.RoundToInt(area.max.y);
        int idx = 0;
        // Needs ComputeCellSizes to have run. idx advances for every slot, so a null cell still
        // takes up its width and height.
        for (int row = 0; row < computedHeights.Length; ++row)
        {
            int x = Mathf.RoundToInt(area.min.x);
            for (int col = 0; col < computedWidths.Length; ++col)
            {
                GameObject cell = cells[idx];
                if (cell != null)
                {
                    // Example: area min.x -100 and max.y 50, widths 60 and 140, height 20: cell
                    // (0,0) spans x -100 to -40 and y 30 to 50, and cell (1,0) spans x -40 to 100.
                    Bounds cellBounds = new Bounds();
                    cellBounds.SetMinMax(
                        new Vector3(x, y - computedHeights[row], -0.5f),
                        new Vector3(x + computedWidths[col], y, 0.5f));
                    ResizeChild(cell, cellBounds);
                }

                x += computedWidths[col];
                idx += 1;
            }

            y -= computedHeights[row];
        }
    }

    void ComputeCellSizes(int totalWidth, int totalHeight)
    {
        // Measurement only raises entries toward the largest cell, so the arrays must start at
        // zero.
        ResetComputedArrays();

        ComputeExpandedSizes();

        ComputeDimensionSizes(widths, computedWidths, totalWidth);
        Logger.DebugCh("UI", "Computed widths: " +String.Join(", ", Array.ConvertAll<int, string>(computedWidths, (d) => d.ToString()))+" of "+bounds.size.x);
        ComputeDimensionSizes(heights, computedHeights, totalHeight);
        Logger.DebugCh("UI", "Computed heights: " + String.Join(", ", Array.ConvertAll<int, string>(computedHeights, (d) => d.ToString())) + " of " + bounds.size.y);
    }

    void ResetComputedArrays()
    {
        // reshape computation arrays
        if (computedWidths == null || computedWidths.Length != widths.Count)
        {
            computedWidths = new int[widths.Count];
        }
        else // or clear them
        {
            System.Array.Clear(computedWidths, 0, computedWidths.Length);
        }
        if (computedHeights == null || computedHeights.Length != heights.Count)
        {
            computedHeights = new int[heights.Count];
        }
        else
        {
            System.Array.Clear(computedHeights, 0, computedHeights.Length);
        }
    }

    /// <summary>
    /// Out-of-range x or y only logs an error; the flat index is used anyway, and the array access
    /// throws when it passes the end.
    /// </summary>
    public GameObject this[int x, int y]
    {
        get
        {
            if (x >= widths.Count)
            {
                Debug.LogError("X out of range " + x + " >= " + widths.Count);
            }
            if (y >= heights.Count)
            {
                Debug.LogError("Y out of range " + y + " >= " + heights.Count);
            }
            int idx = (y * widths.Count) + x;
            if (idx >= cells.Length)
            {
                Debug.LogError("Index out of range " + idx + " >= " + cells.Length);
            }
            return cells[(y * widths.Count) + x];
        }
        set
        {
            if (x >= widths.Count)
            {
                Debug.LogError("X out of range " + x + " >= " + widths.Count);
            }
            if (y >= heights.Count)
            {
                Debug.LogError("Y out of range " + y + " >= " + heights.Count);
            }
            int idx = (y * widths.Count) + x;
            if (idx >= cells.Length)
            {
                Debug.LogError("Index out of range " + idx + " >= " + cells.Length);
            }
            cells[idx] = value;
        }
    }

    /// <summary>
    /// For each active cell in a zero-sized column or row, measures its widget bounds and keeps the
    /// largest rounded width or height. Null or inactive cells add nothing, so a measured column
    /// with no active cells stays at 0.
    /// </summary>
    void ComputeExpandedSizes()
    {
        CellIterator((GameObject cell, int x, int y) =>
        {
            bool measureY = heights[y] == 0;
            bool measureX = widths[x] == 0;
            if (measureX || measureY)
            {
                if (cell != null && cell.activeInHierarchy)
                {
                    Bounds cellBounds = NGUIMath.CalculateRelativeWidgetBounds(cell.transform);
                    Logger.DebugCh("UI", "Computed bounds for "+cell+": "+cellBounds);
                    if (measureX)
                    {
                        if (cellBounds.size.x > computedWidths[x])
                        {
                            computedWidths[x] = Mathf.RoundToInt(cellBounds.size.x);
                        }
                    }
                    if (measureY)
                    {
                        if (cellBounds.size.y > computedHeights[y])
                        {
                            computedHeights[y] = Mathf.RoundToInt(cellBounds.size.y);
                        }
                    }
                }
            }
        });
    }

    /// <summary>
    /// Fixed and measured entries subtract their size from toAllocate, then negative entries share
    /// the rest by weight with integer division. Example: a total of 300 with widths 100, -1, -2
    /// leaves 200 and a weight sum of -3, giving 66 and 133, so one pixel is left over. If fixed
    /// and measured sizes exceed the total, the weighted entries come out negative.
    /// </summary>
    void ComputeDimensionSizes(List<int> src, int[] dst, int toAllocate)
    {
        int percentSum = 0;
        for (int i = 0; i < src.Count; ++i)
        {
            int value = src[i];
            if (value > 0) // fixed
            {
                dst[i] = value;
                toAllocate -= value;
            }
            else if (value == 0) // measured
            {
                toAllocate -= dst[i];
            }
            else if (value < 0) // percentage
            {
                percentSum += value;
            }
        }
        for (int i = 0; i < src.Count; ++i)
        {
            int value = src[i];
            if (value < 0) // percentage
            {
                dst[i] = (toAllocate * value) / percentSum;
            }
        }
    }

    /// <summary>
    /// Turns flexTargetSize into the child's axes using rotation only, shrinks any x or y of
    /// childSize that exceeds that need, and returns the ratios. Example: a need of 100 against
    /// width 200 sets childSize.x to 100 and returns x 0.5; axes that fit return 1.
    /// </summary>
    public Vector3 CalculateResize(Transform childTransform, Vector3 flexTargetSize, ref Vector3 childSize)
    {
        Vector3 proportionalNeed = childTransform.InverseTransformDirection(this.transform.TransformDirection(flexTargetSize));
        Vector3 proportionalAdjustment = new Vector3(1f, 1f, 1f);
        if (childSize.x > proportionalNeed.x)
        {
            float scale = proportionalNeed.x / childSize.x;
            childSize.x = proportionalNeed.x;
            proportionalAdjustment.x = scale;
        }
        if (childSize.y > proportionalNeed.y)
        {
            float scale = proportionalNeed.y / childSize.y;
            childSize.y = proportionalNeed.y;
            proportionalAdjustment.y = scale;
        }        
        return proportionalAdjustment;
    }

    /// <summary>
    /// Takes the extent of contentExistingBounds' corners in this table's space and returns the x
    /// and y shift that puts it inside targetBounds. Example: target x -100 to 100 and content -120
    /// to 50 give move.x 20. Content wider than the target is aligned by its left or bottom edge.
    /// </summary>
    public Vector3 GetMove(Bounds targetBounds, Transform content, Bounds contentExistingBounds)
    {
        
        Vector3 bl = transform.InverseTransformPoint(content.TransformPoint(contentExistingBounds.min.x, contentExistingBounds.min.y, 0));
        Vector3 tl = transform.InverseTransformPoint(content.TransformPoint(contentExistingBounds.min.x, contentExistingBounds.max.y, 0));
        Vector3 br = transform.InverseTransformPoint(content.TransformPoint(contentExistingBounds.max.x, contentExistingBounds.min.y, 0));
        Vector3 tr = transform.InverseTransformPoint(content.TransformPoint(contentExistingBounds.max.x, contentExistingBounds.max.y, 0));
        float left = Mathf.Min(new float[] { bl.x, tl.x, br.x, tr.x });
        float bottom = Mathf.Min(new float[] { bl.y, tl.y, br.y, tr.y });
        float right = Mathf.Max(new float[] { bl.x, tl.x, br.x, tr.x });
        float top = Mathf.Max(new float[] { bl.y, tl.y, br.y, tr.y });

        Vector3 move = new Vector3(0f, 0f, 0f);
        if (left < targetBounds.min.x)
        {
            move.x += targetBounds.min.x - left;
        }
        else if (right > targetBounds.max.x)
        {
            move.x += targetBounds.max.x - right;
        }
        if (bottom < targetBounds.min.y)
        {
            move.y += targetBounds.min.y - bottom;
        }
        else if (top > targetBounds.max.y)
        {
            move.y += targetBounds.max.y - top;
        }
        return move;
    }
}
