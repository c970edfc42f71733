/*
 * Keeps a list of nearby ghosts and tints a material's rim to show danger. A trigger sphere adds
 * each ghost-tagged collider that enters and sends a close-range score event. Every frame, ghosts
 * that are inactive or beyond range are pruned first, and then the colour is chosen from whether
 * any remain.
 */
using System;
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

/// <summary>
/// 警告
/// </summary>
public class DangerDector : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it. Start copies it into the sphere radius, so a later
    /// change affects only pruning until the next Start.
    /// </summary>
    public static int distance = 10;
    public Material Material;
    public Color normalColor;
    public Color dangerColor;
    public List<GhostSpriteController> ghostList;
    

    private void Start()
    {
        gameObject.GetComponent<SphereCollider>().radius = distance;
    }

    // Update is called once per frame
    void Update()
    {
        UpdateGhostList();
        UpdateEffect();
    }

    private void UpdateEffect()
    {
        // The danger branch sets only _RimColor. The normal branch also resets the main colour.
        if (ghostList.Count > 0)
        {
            Material.SetColor("_RimColor", dangerColor);
        }
        else
        {
            Material.SetColor("_RimColor", normalColor);
            Material.color = normalColor;
        }
    }

    /// <summary>
    /// 更新ghost列表，
    /// 1.dangerDetector自身的范围之外，因为groud持续前进
    /// 2.ghost gameObject自我destroy，因为Ondestroy不会调用
    /// </summary>
    private void UpdateGhostList()
    {
        // Removals are collected first because changing ghostList inside its own foreach would
        // throw.
        List<GhostSpriteController> delTmp = new List<GhostSpriteController>();
        foreach (GhostSpriteController sprite in ghostList)
        {
            if (!sprite.gameObject.activeSelf)
            {
                delTmp.Add(sprite);
                continue;
            }
            
            // Vector2.Distance drops z, so only the planar gap is compared against the range.
            if (Vector2.Distance(transform.position,sprite.transform.position) > distance)
            {
                delTmp.Add(sprite);
            }
        }

        ghostList.RemoveAll(it => delTmp.Contains(it));
    }

    private void OnTriggerEnter(Collider other)
    {
        if ("Ghost".Equals(other.tag))
        {
            GhostSpriteController sprite = other.GetComponent<GhostSpriteController>();
            // A ghost is added only once, but the score event below fires on every entry, repeats
            // included.
            if (sprite != null && !ghostList.Contains(sprite))
            {
                ghostList.Add(sprite);
            }

            MonoSingletion<EventManager>.Instance.SendEvent(new ScoreEvent(ScoreEventType.close, other.transform.position));
            
            Debug.Log("DangerDetector" + other.gameObject.name + "--" + this.gameObject.name);
        }
    }
}
