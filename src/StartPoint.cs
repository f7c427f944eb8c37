using UnityEngine;

public class StartPoint : MonoBehaviour {

    public GlobalGameEnum.heroEnum heroType;

    private GameObject _portal; // портал за камнем, служит для выхода и входа камня

    void Awake() {
        SelectTypeOfHero.work = false;//попадание камня в скейл-режим отключается
    }
    
    void Start () {
        GetComponent<MeshRenderer>().enabled = false; 
        _portal = Instantiate(Resources.Load("Prefabs/FinishPoint"), transform.position, Quaternion.Euler(Vector3.zero)) as GameObject;
        _portal.animation["finishPointOpen"].speed = 2;
        _portal.animation.Play("finishPointOpen");
        // The portal prefab is reused only for its animations. Its FinishPoint is removed so it
        // cannot trigger the win logic.
        Destroy(_portal.GetComponent<FinishPoint>());
        Hero.type = heroType;
        SelectTypeOfHero.hero = Instantiate(Resources.Load("Prefabs/Hero/" + heroType.ToString()), 
            new Vector3(transform.position.x, transform.position.y, 200), Quaternion.Euler(Vector3.zero)) as GameObject;
        SelectTypeOfHero.hero.name = "hero";
        SmoothFollow2D.target = SelectTypeOfHero.hero.transform;

        Hero.isDeath = true; //камень в состояние ожидания
	}
    

    void Update() {
        if (SelectTypeOfHero.hero != null) {
            //До тех пор, пока не закончится анимация открытия портала - камень не двинется
            SelectTypeOfHero.hero.rigidbody.useGravity = false;
            SelectTypeOfHero.hero.rigidbody.drag = 1000; //чтобы камень далеко не отвязался его притормаживают
            if (!_portal.animation.IsPlaying("finishPointOpen")) {
                SelectTypeOfHero.hero.transform.position = new Vector3(transform.position.x, transform.position.y, 26);
                _portal.animation.Play("finishPointClose"); //точка закрывается
                Destroy(_portal, _portal.animation["finishPointClose"].length); // а потом и уничтожается после завершения анимации
                Destroy(gameObject);
                Hero.isDeath = false; //камень оживает
                SelectTypeOfHero.hero.rigidbody.useGravity = true; //и возобновляется поведение по законам физики
                SelectTypeOfHero.hero.rigidbody.drag = 1;
                SmoothFollow2D.target = SelectTypeOfHero.hero.transform; // и камера на него опять фокусируется
                SelectTypeOfHero.work = true;
            }
        }
    }
}
