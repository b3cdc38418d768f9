/*
 * Gives the Health panel SceneCtrl's fade-in and fade-out, adding nothing.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;

public class HealthScence : SceneCtrl
{
}
