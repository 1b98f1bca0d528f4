/*
 * Plain data holder for one card: an id, a name and a description in each of three languages, a
 * sprite and a weight. The constructor sets all of these but leaves blocked and selected at their
 * default false.
 */
using UnityEngine;

public class Card
{
    public int id;

    public string name_br;
    public string name_en;
    public string name_es;

    public string description_br;
    public string description_en;
    public string description_es;

    public Sprite sprite;

    public float weight;
    public bool blocked;
    public bool selected;

    public Card(int id, string name_br, string name_en, string name_es, string description_br, string description_en, string description_es, Sprite sprite, float weight)
    {
        this.id = id;
        this.name_br = name_br;
        this.name_en = name_en;
        this.name_es = name_es;

        this.description_br = description_br;
        this.description_en = description_en;
        this.description_es = description_es;

        this.sprite = sprite;
        this.weight = weight;
    }
}
