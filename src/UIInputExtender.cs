using UnityEngine;

/// <summary>
/// This script will extend the functionality for UIInput widgets on platforms other than iOS and Android
/// By using this script we can now implement multi-line functionality with carat movements and easy text selection
/// </summary>

[RequireComponent(typeof(UIInput))]
public class UIInputExtender : MonoBehaviour
{
    #region Static variables
    /// <summary>
    /// A static texture used to display selections
    /// </summary>
    private static Texture2D selectionTexture;
    #endregion

    #region Public variables
    /// <summary>
    /// Whether to start a new line on return or not (just like html textareas)
    /// </summary>
    public bool newLineOnReturn = true;

    /// <summary>
    /// Whether to display text seleciton UI or not
    /// </summary>
    public bool textSelection = true;

    /// <summary>
    /// The color to display selections with
    /// </summary>
    public Color selectionColor = Color.cyan;

    /// <summary>
    /// Whether to use the internal carat or not -- ONLY DISABLE IF PLANNING ON USING CUSTOM CARAT
    /// </summary>
    public bool useCaratChar = false;

    /// <summary>
    /// The carat string to use for the carat "|" by default
    /// </summary>
    public string caratChar = "|";

    /// <summary>
    /// Whether the carat is currently blinking
    /// </summary>
    public bool blinkingCarat = true;

    /// <summary>
    /// Whether to update this UIInput's collider boundry when text is typed
    /// </summary>
    public bool updateColliderBounds = true;
    #endregion

    #region Private variables
    /// <summary>
    /// A reference to the UIDraggablePanel that contains this input
    /// </summary>
    private UIDraggablePanel panel;

    /// <summary>
    /// A reference to the UIInput component
    /// </summary>
    private UIInput input;

    /// <summary>
    /// Whether the next selection should add an additional carat or subtract one (for return text)
    /// </summary>
    private bool selectNext = false;

    /// <summary>
    /// The text before where the carat should appear at
    /// </summary>
    private System.Text.StringBuilder beforeCarat;

    /// <summary>
    /// The text after where the carat should appear at
    /// </summary>
    private System.Text.StringBuilder afterCarat;

    /// <summary>
    /// A reference to the UILabel that represents the carat
    /// </summary>
    private UILabel caratLabel;

    /// <summary>
    /// Whether the carat label should be on or off
    /// </summary>
    private bool blinkOn = true;

    /// <summary>
    /// The old selection used for determining redraws
    /// </summary>
    private Vector2 oldSelection;

    /// <summary>
    /// The material to use for rendering selections
    /// </summary>
    private Material selectionMaterial;

    /// <summary>
    /// Whether the mouse is dragging a selection or not
    /// </summary>
    private bool mouseSelecting = false;

    /// <summary>
    /// The shortest collider bounds possible for the box collider for this UIInput
    /// </summary>
    private Bounds minCollider;
    #endregion

    #region Private properties
    /// <summary>
    /// Stores the selection state in the input field (-1 if no selection exists)
    /// </summary>
    private int selectionStart = -1;

    /// <summary>
    /// The list of "selected" background textures
    /// </summary>
    private System.Collections.Generic.List<UITexture> selectionBackgrounds = new System.Collections.Generic.List<UITexture>();
    #endregion

    #region Public properties
    /// <summary>
    /// Gets the current line of the carat based on the index of the end of the beforeCarat string
    /// </summary>
    public int LineOfCarat
    {
        get
        {
            return GetNumberOfLines(GetFormattedText(beforeCarat.ToString())) - 1;
        }
    }

    /// <summary>
    /// The world position of where the carat should appear
    /// </summary>
    public Vector2 CaratWorldPosition
    {
        get
        {
            if (beforeCarat == null)
                return input.transform.position;

            // The carat sits at the right edge of the last line before it, at that line's vertical
            // centre. For example, a line centre x of 10 with extents.x of 4 puts the carat at x
            // 14.
            Bounds lineBounds = GetLineBounds(GetFormattedText(beforeCarat.ToString()), LineOfCarat);

            Vector2 bounds = new Vector3(lineBounds.center.x + lineBounds.extents.x, lineBounds.center.y);
            return bounds;
        }
    }

    /// <summary>
    /// The string postion of the carat
    /// </summary>
    public int CaratTextPosition
    {
        get
        {
            // This is 0 until a selection or carat move has created the buffers.
            if (beforeCarat != null)
                return beforeCarat.Length;

            return 0;
        }
    }

    /// <summary>
    /// Gets the x and y positions of the currently selected text (-1 if no selection)
    /// </summary>
    public Vector2 Selection
    {
        get
        {
            if (selectionStart < 0)
                return new Vector2(-1, -1);

            // Always ordered low to high, whichever way the selection was made. For example, an
            // anchor at 7 and the carat at 3 give (3, 7).
            if (selectionStart < CaratTextPosition)
                return new Vector2(selectionStart, CaratTextPosition);

            return new Vector2(CaratTextPosition, selectionStart);
        }
    }

    /// <summary>
    /// Gets the currently selected text
    /// </summary>
    public string SelectedText
    {
        get
        {
            return BuildString(false).Substring((int)Selection.x, (int)(Selection.y - Selection.x));
        }
    }

    /// <summary>
    /// Whether text is currently being selected or not
    /// </summary>
    public bool IsTextSelected
    {
        get
        {
            // An anchor equal to the carat is an empty selection and counts as nothing selected.
            return Selection.x >= 0 && Selection.y >= 0 && Selection.x != Selection.y;
        }
    }
    #endregion

    #region MonoBehaviour functions
    void Awake ()
    {
        #region Validation of UI elements

        // Get the UIInput reference
        input = GetComponent<UIInput>();
        // Register for the validation method
        input.validator += new UIInput.Validator(OnValidation);
        // Add listener for selection event
        UIEventListener.Get(input.gameObject).onSelect += new UIEventListener.BoolDelegate(OnInputSelect);
        // Add listener for input change events
        UIEventListener.Get(input.gameObject).onInput += new UIEventListener.StringDelegate(OnInputChange);

        // Add a listener for when the area is clicked
        UIEventListener.Get(input.gameObject).onClick += new UIEventListener.VoidDelegate(OnAreaClick);
        // Add a listener for when the area is pressed
        UIEventListener.Get(input.gameObject).onPress += new UIEventListener.BoolDelegate(OnAreaPress);

        // Turn off the input's carat character so only this script's gets rendered
        input.caratChar = string.Empty;

        // Validate texture and material for selection
        if (selectionTexture == null)
        {
            // One shared 1x1 white texture serves every instance, and the material colour tints
            // it. Apply(false, true) skips mipmaps and makes it unreadable from script.
            selectionTexture = new Texture2D(1, 1);
            selectionTexture.SetPixel(0, 0, Color.white);
            selectionTexture.wrapMode = TextureWrapMode.Repeat;
            selectionTexture.Apply(false, true);
        }

        if (selectionMaterial == null)
        {
            // Each instance gets its own material, and its colour is read from selectionColor
            // once, here.
            selectionMaterial = new Material(Shader.Find("Unlit/Transparent Colored"));
            selectionMaterial.mainTexture = selectionTexture;
            selectionMaterial.color = selectionColor;
        }

        if (GetComponent<Collider>() != null)
        {
            // This keeps the design-time box as the smallest collider. UpdateInput only grows the
            // collider past it. The cast requires the collider to be a BoxCollider.
            minCollider = new Bounds(((BoxCollider)GetComponent<Collider>()).center, ((BoxCollider)GetComponent<Collider>()).size);
        }

        // Validate panel reference
        if (panel == null)
        {
            panel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        }

        // Fix the pivot for easier multi-line support
        if (newLineOnReturn)
        {
            // A top-left pivot is needed because every bounds calculation grows right and down
            // from the label's transform position.
            input.label.pivot = UIWidget.Pivot.TopLeft;
        }

        #endregion
    }

    void OnEnable ()
    {
        RestartBlinker();
    }

    void OnScroll(float delta)
    {
        // moves the drag bar when the mouse wheel is scrolled
        if (this.enabled && this.gameObject.activeInHierarchy && panel != null)
        {
            panel.Scroll(delta);
        }
    }
    #endregion

    #region Private functions -- most of the logic for the script
    /// <summary>
    /// Restarts the carat blinker
    /// </summary>
    private void RestartBlinker ()
    {
        // The coroutine is started by name so that StopCoroutine by name can stop it. Resetting
        // blinkOn makes the carat visible straight after any edit or move.
        blinkOn = true;
        StopCoroutine("Blinker");
        StartCoroutine("Blinker");
    }

    /// <summary>
    /// The coroutine that turns the carat on and off
    /// </summary>
    private System.Collections.IEnumerator Blinker ()
    {
        while (true)
        {
            // The carat toggles every 0.75 s, so one full on/off cycle takes 1.5 s.
            yield return new WaitForSeconds(0.75f);
            if (blinkingCarat)
            {
                blinkOn = !blinkOn;
            }
            else
            {
                blinkOn = true;
            }
        }
    }

    /// <summary>
    /// Callback from the events listener for when this UIInput has been selected by the UIInputManager
    /// </summary>
    private void OnInputSelect (GameObject go, bool state)
    {
        // After a newline, input.text was written without a carat. When useCaratChar is set, one
        // character is still taken off for the inline carat string.
        if (state && selectNext)
        {
            // We're selecting from "nothing" or from an empty / new input box
            selectNext = false;
            // Remove the last carat
            if (useCaratChar)
            {
                beforeCarat = new System.Text.StringBuilder(input.text.Substring(0, input.text.Length - afterCarat.Length - 1));
            }
            else
            {
                beforeCarat = new System.Text.StringBuilder(input.text.Substring(0, input.text.Length - afterCarat.Length));
            }

        }
        else if (state)
        {
            // On an ordinary selection the carat is placed at the end of the text.
            beforeCarat = new System.Text.StringBuilder(input.text);
            afterCarat = new System.Text.StringBuilder();
        }

        if (state)
        {
            SpringDragPanelToCarat();
        }
        else
        {
            // On deselection the text is written without the carat, unless a newline is pending.
            UpdateInput(selectNext);
        }
    }

    /// <summary>
    /// Callback from the UIInput for when the return key is hit
    /// </summary>
    private void OnSubmit ()
    {
        if (newLineOnReturn)
        {
            // The newline replaces any selection. The text is written without the carat, and
            // selectNext keeps focus on the input in Update.
            DeleteSelectedText();
            beforeCarat.Append("\n");
            selectNext = true;
            RestartBlinker();
            SpringDragPanelToCarat();
            UpdateInput(false);
        }
    }

    /// <summary>
    /// Called from the unity update method
    /// </summary>
    private void Update ()
    {
        if (selectNext)
        {
            // Working around the little quirk in UIInput that causes it not to update the selected variable
            // Note that we don't use the UIInput OnSelect(b) event since UIInput doesn't check nGUI events internally
            input.selected = true;
        }
        // check all of the other states
        RefreshCaratChar();
        RefreshSelection();

        if (input.selected)
        {
            #region Standard Keyboard Movement

            // If we have the input selected check all standard movement
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                MoveCaratLeft();
            }
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                MoveCaratRight();
            }
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                MoveCaratUp();
            }
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                MoveCaratDown();
            }

            #endregion

            #region Standard Mouse Movement
            // If we have the input selected then check all standard movement

            if (mouseSelecting && Input.GetMouseButton(0))
            {
                // Click and dragging for mouse
                Vector3 mousePos = Input.mousePosition;
                mousePos = UICamera.mainCamera.ScreenToWorldPoint(mousePos);
                SetCaratToWorldPos(mousePos);
            }

            #endregion

            #region Standard Key Commands

            if ((Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetKeyDown(KeyCode.C))
            {
                // copy the selection to clipboard
                if (IsTextSelected)
                {
                    SetToClipboard(SelectedText);
                }
            }
            if ((Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetKeyDown(KeyCode.X))
            {
                // cut the selection to clipboard
                if (IsTextSelected)
                {
                    SetToClipboard(SelectedText);
                }
                // This does nothing when no text is selected.
                DeleteSelectedText();

            }
            if ((Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetKeyDown(KeyCode.V))
            {
                // paste the selection from clipboard
                DeleteSelectedText();
                string fromClip = GetFromClipboard();
                // Pasted text goes in at the carat and is not passed through OnValidation.
                beforeCarat.Append(fromClip);
            }

            #endregion

            // The input is rewritten every frame while selected, with the carat.
            UpdateInput();

        }
    }

    /// <summary>
    /// Callback from the event listener for when the mouse / touch clicks the input
    /// </summary>
    private void OnAreaClick (GameObject go)
    {
        // make sure what we're doing is an actual click
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0))
        {
            // An existing selection keeps its anchor, so a click moves only its carat end.
            // Otherwise the anchor is cleared.
            if (!IsTextSelected)
            {
                selectionStart = -1;
            }
            Vector3 mousePos = Input.mousePosition;
            mousePos = UICamera.mainCamera.ScreenToWorldPoint(mousePos);
            SetCaratToWorldPos(mousePos);
            mouseSelecting = false;
        }
    }

    /// <summary>
    /// Callback from the event listener for when the mouse / touch presses the input
    /// </summary>
    private void OnAreaPress (GameObject go, bool state)
    {
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0))
        {
            if (state && textSelection)
            {
                Vector3 mousePos = Input.mousePosition;
                mousePos = UICamera.mainCamera.ScreenToWorldPoint(mousePos);
                int[] pos = WorldToTextPos(mousePos);
                if (pos != null && pos.Length == 2)
                {
                    // The anchor and carat start at the same point, which is an empty selection
                    // until the pointer drags.
                    selectionStart = LinePosToStringPos(pos[0], pos[1]);
                    SetCaratTo(selectionStart);
                    mouseSelecting = true;
                }
            }
        }
    }

    /// <summary>
    /// Generic callback from the UI input or UI event listener for input
    /// </summary>
    private void OnInputChange (GameObject go, string text)
    {
        // The validator never lets UIInput add text, so a shorter input.text can only mean a
        // deletion. The comparison uses the carat-bearing string because input.text contains the
        // carat.
        if (input.text != null && BuildString(true).Length > input.text.Length)
        {
            if (IsTextSelected)
            {
                DeleteSelectedText();
            }
            else if (Input.GetKeyDown(KeyCode.Delete))
            {
                if (afterCarat.Length > 0)
                    afterCarat.Remove(0, 1);

            }
            else
            {
                if (beforeCarat.Length > 0)
                    beforeCarat.Remove(beforeCarat.Length - 1, 1);
            }
            RestartBlinker();
            SpringDragPanelToCarat();
            UpdateInput(true);
        }
    }

    /// <summary>
    /// The callback from UIInput for the validation of input
    /// </summary>
    private char OnValidation (string currentText, char nextChar)
    {
        DeleteSelectedText();
        // Typed characters replace the selection and go in just before the carat.
        beforeCarat.Append(nextChar);
        UpdateInput();
        SpringDragPanelToCarat();
        RestartBlinker();

        // Ensures no actual text is added to the UI input since we're using carats
        return '\0';
    }

    /// <summary>
    /// Builds the current string representation
    /// </summary>
    /// <param name="withCarat">Whether the resulting string should have a carat or not</param>
    private string BuildString (bool withCarat)
    {
        if (beforeCarat != null && afterCarat != null)
        {
            if (withCarat && useCaratChar)
            {
                return beforeCarat.ToString() + caratChar + afterCarat.ToString();
            }
            else
            {
                return beforeCarat.ToString() + afterCarat.ToString();
            }
        }
        // This is empty until the first selection or carat move creates both buffers.
        return string.Empty;
    }

    /// <summary>
    /// Deletes the currently selected text string and places the carat in the right places
    /// </summary>
    private void DeleteSelectedText ()
    {
        if (IsTextSelected)
        {
            int selectionLength = (int)Mathf.Abs(Selection.y - Selection.x);
            // For some reason the selection always does it's left side as before the carat and its right side as after the carat
            if ((int)Selection.x == CaratTextPosition)
            {
                afterCarat.Remove(0, selectionLength);
            }
            else
            {
                beforeCarat.Remove((int)Selection.x, selectionLength);
            }
            selectionStart = -1;
        }
    }

    /// <summary>
    /// Checks if shift is being pressed to create a text selection
    /// </summary>
    private void CheckSelection ()
    {
        // While shift is held, the anchor is set on the first move and then kept. A move without
        // shift clears the selection.
        if ((Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) && textSelection)
        {
            if (selectionStart < 0)
                selectionStart = CaratTextPosition;
        }
        else
        {
            selectionStart = -1;
        }
    }
    #endregion

    #region Core functionality -- Core public functions for changes to this carat & input
    /// <summary>
    /// Redraws the carat if necessary
    /// </summary>
    private void RefreshCaratChar ()
    {
        // An inline carat is built into the text by BuildString, so the separate label is removed.
        if (useCaratChar)
        {
            // Try destroying some stuff if it exists when we don't want to use a carat char
            if (caratLabel)
                DestroyImmediate(caratLabel.gameObject);
        }
        else
        {
            if (!caratLabel)
            {
                GameObject carat = new GameObject("Carat", typeof(UILabel));
                carat.transform.parent = transform;
                carat.transform.localPosition = Vector3.zero;
                carat.transform.localRotation = Quaternion.identity;
                carat.layer = gameObject.layer;

                caratLabel = carat.GetComponent<UILabel>();
                caratLabel.font = input.label.font;
                caratLabel.text = caratChar;
                carat.transform.localScale = input.label.transform.localScale;

                // Always disables it upon creation
                caratLabel.enabled = false;
            }

            if (caratLabel)
            {
                if (input.selected)
                {
                    caratLabel.enabled = blinkOn;
                    // Set position of carat
                    caratLabel.transform.position = new Vector3(CaratWorldPosition.x, CaratWorldPosition.y, input.label.transform.position.z);
                    // Fix rounding issues
                    Vector3 pos = caratLabel.transform.localPosition;
                    caratLabel.transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), pos.z);
                }
                else
                {
                    caratLabel.enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Redraws the selection if necessary
    /// </summary>
    private void RefreshSelection ()
    {
        // We need to redraw any time the selection has changed or on a regular basis when clamped with other textures
        if (textSelection && oldSelection != Selection)
        {
            // First remove any extraneous Textures
            foreach (UITexture tex in selectionBackgrounds)
            {
                DestroyImmediate(tex.gameObject);
            }
            selectionBackgrounds.Clear();

            if (IsTextSelected && input.selected)
            {
                // The highlight's first row starts after the last line of text that precedes the
                // selection.
                string textBeforeSelectionFormatted = GetFormattedText(BuildString(false).Substring(0, (int)Selection.x));
                int textBeforeSelectionLines = GetNumberOfLines(textBeforeSelectionFormatted);
                Bounds selectionStartBounds = GetLineBoundsLocal(textBeforeSelectionFormatted, textBeforeSelectionLines - 1);
                string selectionFormatted = GetFormattedText(SelectedText);
                int lines = GetNumberOfLines(selectionFormatted);
                for (int i = 0; i < lines; ++i)
                {
                    // Create the selection holder and background from the UITexture
                    GameObject backgroundSelection = new GameObject("SelectionBG", typeof(UITexture));
                    backgroundSelection.transform.parent = transform;
                    backgroundSelection.transform.localRotation = Quaternion.identity;
                    backgroundSelection.layer = gameObject.layer;

                    UITexture selectionTexture = backgroundSelection.GetComponent<UITexture>();
                    selectionTexture.material = selectionMaterial;
                    selectionTexture.color = selectionColor;

                    Bounds selectionBounds = GetLineBoundsLocal(selectionFormatted, i);
                    if (i == 0)
                    {
                        // The first row is shifted right by the width of the text before the
                        // selection on its line. Later rows go down one line height each.
                        backgroundSelection.transform.localPosition = new Vector3(selectionBounds.center.x + selectionStartBounds.size.x, selectionStartBounds.center.y, selectionBounds.center.z);
                    }
                    else
                    {
                        backgroundSelection.transform.localPosition = new Vector3(selectionBounds.center.x, selectionStartBounds.center.y - selectionBounds.size.y * i, selectionBounds.center.z);
                    }

                    // The widget's scale sets the highlight's width and height.
                    backgroundSelection.transform.localScale = selectionBounds.size;
                    selectionBackgrounds.Add(selectionTexture);
                }
            }
            oldSelection = Selection;
        }
    }

    /// <summary>
    /// Sets the carat's position in the input field based on the world position that's calculated
    /// </summary>
    private void SetCaratToWorldPos (Vector3 worldPos)
    {
        int[] pos = WorldToTextPos(worldPos);
        if (pos != null && pos.Length == 2)
        {
            SetCaratTo(pos[0], pos[1]);
        }
    }

    /// <summary>
    /// Gets the line and position within the resulting text of a click using the carat's world position calculation
    /// Iterates over every charcater in the input string to determine where the input lies using the NGUIMath.CalculateRelativeWidgetBounds to return a world position for a string
    /// Note that this method isn't fully optimized, but since it's only computed when clicking once and not during a mouse drag it's okay
    /// </summary>
    private int[] WorldToTextPos (Vector3 worldPos)
    {
        // Each line is scanned with a growing prefix, and the first prefix whose bounds contain
        // the point gives [line, characters]. The work grows with the square of the line length,
        // because every prefix is measured.
        string currentText = GetFormattedText(BuildString(false));
        string[] lines = currentText.Split(new string[] { "\n" }, System.StringSplitOptions.None);
        for (int i = 0; i < lines.Length; ++i)
        {
            Bounds lineBounds = new Bounds(Vector3.zero, Vector3.zero);
            // Parse out each character in the line until we find enough characters that the bounds actually contains the click
            for (int c = 0; c <= lines[i].Length; ++c)
            {
                string divString = lines[i].Substring(0, c);
                lineBounds = GetTextBounds(divString);
                // The prefix bounds are moved down i line heights onto line i.
                lineBounds.center = new Vector3(lineBounds.center.x, lineBounds.center.y - lineBounds.size.y * i, lineBounds.center.z);
                // make sure we use the same z value, since it's the only one not calculated correctly
                worldPos.z = lineBounds.center.z;
                if (lineBounds.Contains(worldPos))
                    return new int[] { i, c };
            }

            // A 200-character-wide band catches clicks to the right of a line's text, which maps
            // them to the end of that line. Null means no line was hit.
            string maxString = new string('A', 200);
            lineBounds = GetLineBounds(GetFormattedText(maxString), 0);
            lineBounds.center = new Vector3(lineBounds.center.x, lineBounds.center.y - lineBounds.size.y * i, lineBounds.center.z);
            // make sure we use the same z value, since it's the only one not calculated correctly
            worldPos.z = lineBounds.center.z;
            if (lineBounds.Contains(worldPos))
                return new int[] { i, lines[i].Length };
        }
        return null;
    }

    /// <summary>
    /// Takes a line and position from world to text to create a direct position in the final string
    /// </summary>
    private int LinePosToStringPos (int line, int pos)
    {
        string currentText = GetFormattedText(BuildString(false));
        string[] lines = currentText.Split(new string[] { "\n" }, System.StringSplitOptions.None);
        int posOverall = pos;
        for (int i = 0; i < line; ++i)
        {
            posOverall += lines[i].Length + 1;
        }
        return posOverall;
    }

    /// <summary>
    /// Forces the panel to drag to where the carat position is located
    /// </summary>
    private void SpringDragPanelToCarat ()
    {
        UIDraggablePanel panel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (panel)
        {
            Vector4 panelClipRange = panel.GetComponent<UIPanel>().clipRange;
            Vector3 panelPos = panel.transform.localPosition;

            // The clip range is read as centre (x, y) and size (z, w).
            Bounds panelBounds = new Bounds(new Vector3(panelClipRange.x, panelClipRange.y), new Vector3(panelClipRange.z, panelClipRange.w));
            Vector3 localCaratPos = panel.transform.InverseTransformPoint(CaratWorldPosition);
            localCaratPos.z = 0;

            float lineHeight = input.label.transform.localScale.y;
            // A carat outside the clip area springs the panel so that the carat ends one line
            // height inside the nearest edge. For example, a carat 30 above the top edge with a
            // line height of 20 moves the panel down by 50.
            if (!panelBounds.Contains(localCaratPos))
            {
                float dragDelta = 0.0f;
                // Check which orientation we need to drag the panel in
                if (localCaratPos.y > panelBounds.center.y)
                {
                    // Drag up
                    Vector3 boundsPos = new Vector3(localCaratPos.x, panelBounds.center.y + panelBounds.extents.y);
                    dragDelta = Vector3.Distance(localCaratPos, boundsPos) + lineHeight;
                    SpringPanel.Begin(panel.gameObject, new Vector3(panelPos.x, panelPos.y - dragDelta, panelPos.z), 100f);
                }
                else
                {
                    // Drag down
                    Vector3 boundsPos = new Vector3(localCaratPos.x, panelBounds.center.y - panelBounds.extents.y);
                    dragDelta = Vector3.Distance(localCaratPos, boundsPos) + lineHeight;
                    SpringPanel.Begin(panel.gameObject, new Vector3(panelPos.x, panelPos.y + dragDelta, panelPos.z), 100f);
                }
            }
        }
    }
    #endregion

    #region Public functions for modification

    /// <summary>
    /// Updates the input from resgistered changes in input
    /// </summary>
    public void UpdateInput (bool withCarat = true)
    {
        string newText = BuildString (withCarat);
        if (string.IsNullOrEmpty (newText)) {
            // Hotfix for UIinput with empty string
            input.text = " ";
        } else {
            input.text = newText;
        }

        // Update this input's collider if this text's height is bigger than the minimum size
        if (updateColliderBounds && GetComponent<Collider>() != null)
        {
            // Only the height and vertical centre follow the text; x and z always come from
            // minCollider.
            Bounds textBounds = GetTextBoundsLocal(GetFormattedText(newText));
            if (textBounds.size.y > minCollider.size.y)
            {
                ((BoxCollider)GetComponent<Collider>()).center = new Vector3(minCollider.center.x, textBounds.center.y, minCollider.center.z);
                ((BoxCollider)GetComponent<Collider>()).size = new Vector3(minCollider.size.x, textBounds.size.y, minCollider.size.z);
            }
            else
            {
                ((BoxCollider)GetComponent<Collider>()).center = minCollider.center;
                ((BoxCollider)GetComponent<Collider>()).size = minCollider.size;
            }
        }
    }

    /// <summary>
    /// Moves the input bar one character to the left
    /// </summary>
    public void MoveCaratLeft ()
    {
        CheckSelection();
        // SetCaratTo ignores positions outside 0..length, so at either end the carat stays put but
        // still restarts the blinker.
        SetCaratTo(CaratTextPosition - 1);
    }

    /// <summary>
    /// Moves the input bar one character to the right
    /// </summary>
    public void MoveCaratRight ()
    {
        CheckSelection();
        SetCaratTo(CaratTextPosition + 1);
    }

    /// <summary>
    /// Moves the input bar up one line (if there is one)
    /// </summary>
    public void MoveCaratUp ()
    {
        CheckSelection();
        Vector3 upTextPosition = CaratWorldPosition;
        // Up and down move one carat-line height from the carat and hit-test there. If no line is
        // hit, the carat does not move.
        Bounds lineSize = GetTextBounds(caratChar);
        upTextPosition.y += lineSize.size.y;
        SetCaratToWorldPos(upTextPosition);
    }

    /// <summary>
    /// Moves the input bar down one line (if there is one)
    /// </summary>
    public void MoveCaratDown ()
    {
        CheckSelection();
        Vector3 downTextPosition = CaratWorldPosition;
        Bounds lineSize = GetTextBounds(caratChar);
        downTextPosition.y -= lineSize.size.y;
        SetCaratToWorldPos(downTextPosition);
    }

    /// <summary>
    /// Sets the carat's text pos to a line and position
    /// </summary>
    public void SetCaratTo (int line, int pos)
    {
        // The buffers are rebuilt from the label's processed text, with "\n" between lines but not
        // after the last.
        string currentText = GetFormattedText(BuildString(false));
        string[] lines = currentText.Split(new string[] { "\n" }, System.StringSplitOptions.None);

        beforeCarat = new System.Text.StringBuilder();
        afterCarat = new System.Text.StringBuilder();
        for (int i = 0; i < line; ++i)
        {
            beforeCarat.Append(lines[i] + "\n");
        }
        beforeCarat.Append(lines[line].Substring(0, pos));
        afterCarat.Append(lines[line].Substring(pos));

        if (line < lines.Length - 1)
            afterCarat.Append("\n");

        for (int i = line + 1; i < lines.Length; ++i)
        {
            afterCarat.Append(lines[i]);
            if (i < lines.Length - 1)
                afterCarat.Append("\n");
        }
        SpringDragPanelToCarat();
        RestartBlinker();
    }

    /// <summary>
    /// Sets the carat to a direct position in the input field
    /// </summary>
    public void SetCaratTo (int pos)
    {
        string currentText = BuildString(false);
        if (pos >= 0 && pos <= currentText.Length)
        {
            beforeCarat = new System.Text.StringBuilder(currentText.Substring(0, pos));
            afterCarat = new System.Text.StringBuilder(currentText.Substring(pos));
        }
        SpringDragPanelToCarat();
        RestartBlinker();

    }

    /// <summary>
    /// Takes the current bounds of this UIInput's UILabel and uses the input string to calculate its world bounds
    /// </summary>
    /// <returns>The text bounds in world space.</returns>
    public Bounds GetTextBounds(string text)
    {
        UILabel label = input.label;
        UIFont font = label.font;

        Transform tr = label.transform;
        // Empty text gets zero-width bounds with the carat's height, centred a quarter of the
        // carat width left. For example, a carat centre x of 4 and width of 8 gives 2.
        if (string.IsNullOrEmpty(text))
        {
            Bounds carat = GetTextBounds(caratChar);
            carat.center = new Vector3(carat.center.x - carat.extents.x / 2f, carat.center.y, carat.center.z);
            carat.size = new Vector3(0, carat.size.y, carat.size.z);
            return carat;
        }
        Vector2 printSize = font.CalculatePrintedSize(text, label.supportEncoding, label.symbolStyle);
        Vector3 size = new Vector3( tr.lossyScale.x * printSize.x, tr.lossyScale.y * printSize.y, 1f );
        // Bounds grow right and down from the label's top-left position. For example, a scale of
        // 20 and a printed size of 3 x 1 give a size of 60 x 20, centred at position + (30, -10).
        Vector3 center = new Vector3(tr.position.x + size.x / 2, tr.position.y - size.y / 2, tr.position.z);

        return new Bounds(center, size);
    }

    public Bounds GetTextBoundsLocal(string text)
    {
        UILabel label = input.label;
        UIFont font = label.font;

        Transform tr = label.transform;
        if (string.IsNullOrEmpty(text))
        {
            Bounds carat = GetTextBoundsLocal(caratChar);
            carat.center = new Vector3(carat.center.x - carat.extents.x / 2f, carat.center.y, carat.center.z);
            carat.size = new Vector3(0, carat.size.y, carat.size.z);
            return carat;
        }

        Vector2 printSize = font.CalculatePrintedSize(text, label.supportEncoding, label.symbolStyle);
        // The result is in the label's parent space. The selection backgrounds, parented to this
        // object, line up only when that parent is this object.
        Vector3 size = new Vector3(tr.localScale.x * printSize.x, tr.localScale.y * printSize.y, 1f);
        Vector3 center = new Vector3(tr.localPosition.x + size.x / 2, tr.localPosition.y - size.y / 2, tr.localPosition.z);

        return new Bounds(center, size);
    }

    public Bounds GetLineBounds(string text, int line)
    {
        string[] lines = text.Split(new string[] { "\n" }, System.StringSplitOptions.None);
        string lineText = lines[line];
        Bounds bounds = GetTextBounds(lineText);
        // Every line is assumed to be this line's height, so line n is shifted down n heights.
        bounds.center = new Vector3(bounds.center.x, bounds.center.y - bounds.size.y * line, bounds.center.z);
        return bounds;
    }

    public Bounds GetLineBoundsLocal(string text, int line)
    {
        string[] lines = text.Split(new string[] { "\n" }, System.StringSplitOptions.None);
        string lineText = lines[line];
        Bounds bounds = GetTextBoundsLocal(lineText);
        bounds.center = new Vector3(bounds.center.x, bounds.center.y - bounds.size.y * line, bounds.center.z);
        return bounds;
    }

    public int GetNumberOfLines(string text)
    {
        string fixedText = text;
        string[] lines = fixedText.Split(new string[] { "\n" }, System.StringSplitOptions.None);
        // An empty string counts as 1 line, and a trailing "\n" adds an empty last line.
        return lines.Length;
    }

    public string GetFormattedText(string text)
    {
        UILabel label = input.label;
        string startText = label.text;

        // The input's label is borrowed to get its processed text, and its own text is then put
        // back.
        label.text = text;
        string result = label.processedText;
        label.text = startText;

        return result;
    }

    public void SetToClipboard(string text)
    {
        // The TextEditor acts as a bridge to the system clipboard. Copy sends the selected
        // content, which here is all of text.
        TextEditor te = new TextEditor();
        te.content = new GUIContent(text);
        te.SelectAll();
        te.Copy();
    }

    public string GetFromClipboard()
    {
        TextEditor te = new TextEditor();
        te.Paste();
        return te.content.text;
    }


    #endregion
}
