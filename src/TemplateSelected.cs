/*
 * Callback given the entity template that was selected.
 */
using UnityEngine;

public delegate void TemplateSelected(EntityTemplate template);
