/*
 * Handler given a list of selectable components.
 */
using System.Collections.Generic;

public delegate void TileViewEntityEvent(System.Collections.Generic.List<SelectableComponent> selections);
