using System;
using UnityEngine;

/// <summary>
/// Класс, реализующий скроллинг.
/// </summary>
public class Scroll
{
	/// <summary>
	/// Время начала скроллинга в способе времени, использованном в UnityScript
	/// </summary>
	private float _startTime;

	/// <summary>
	/// Длительность скроллинга.
	/// </summary>
	private float _time;

	/// <summary>
	/// Пройденное расстояние скроллинга.
	/// </summary>
	private Vector2 _distance;

	/// <summary>
	/// Стартовая позиция скроллинга, со кторой начали скроллить.
	/// </summary>
	private Vector2 _startPosition = new Vector2(0f, 0f);

	/// <summary>
	/// Предыдущая позиция касания.
	/// </summary>
	private Vector2 _prevPosition = new Vector2(0f, 0f);

	/// <summary>
	/// Скорость скроллинга.
	/// </summary>
	private Vector2 _speed;

	/// <summary>
	/// Область, в которой можно скроллить.
	/// </summary>
	public Rect _rectangle;

	/// <summary>
	/// Тип скроллинга, см. CommonInterface.
	/// </summary>
	private CommonInterface.ScollType _scrollType;

	/// <summary>
	/// Флаг, который становится true, если в данный момент происходит скроллинг.
	/// </summary>
	private bool _scoll;

	/// <summary>
	/// Флаг для механизма отпускания, for now, пока мы касались, мы только скроллили, после того, как мы отуустили все, мы активируем этот флаг.
	/// </summary>
	private bool _first;

	/// <summary>
	/// Флаг для механизма выравнивания. При отпускании мы выравниваем левую точку до точки, массив которых мы задаём.
	/// </summary>
	private bool _second;

	/// <summary>
	/// Массив точек для выравнивания.
	/// </summary>
	private Vector2[] _points;

	/// <summary>
	/// Выравненная точка. Вкратце, индексатор по массиву _points.
	/// </summary>
	public int curPos;
	
	/// <summary>
	/// Переменная, возвращаемая функцией Update() ;)
	/// </summary>
	private int ret;

	/// <summary>
	/// Окно, к кот. привязан скроллинг.
	/// </summary>
	private BaseWindow parent;

	/// <summary>
	/// В принципе, какие-то служебные переменные.
	/// </summary>
	private int count;
	
	int steps = 10;

	Vector2 beginTouch;
	
	Vector2 endTouch;
	
	/// <summary>
	/// Конструктор для скроллинга с выравниванием.
	/// </summary>
	/// <param name="rectangle">Переменная, которая определяет область скроллинга (в экстенди-координатах)</param>
	/// <param name="scrollType">Тип скроллинга - по Х, по Y или по двум</param>
	/// <param name="points">Массив точек, до которых мы будем листать</param>
	/// <param name="par">Окно, к которому привязывается скроллинг</param>
    public Scroll(Rect rectangle, CommonInterface.ScollType scrollType, Vector2 [] points, BaseWindow par)
    {
		_rectangle = new Rect(CommonInterface.ToPixelX(CommonInterface.deltaX) + CommonInterface.ToPixelX(rectangle.x), CommonInterface.ToPixelY(rectangle.y), CommonInterface.ToPixelX(rectangle.width), CommonInterface.ToPixelY(rectangle.height));
        _scrollType = scrollType;
        _points = points;
        // The loop assigns each coordinate to itself and changes nothing; points are used as
        // given.
        for (int i = 0; i < _points.Length; i++)
        {
            _points[i].x = _points[i].x;
            _points[i].y = _points[i].y;
        }
        parent = par;
    }

	/// <summary>
	/// Конструктор для скроллинга без выравнивания
	/// </summary>
	/// <param name="rectangle">Переменная, которая определяет область скроллинга (в экстенди-координатах)</param>
	/// <param name="scrollType">Тип скроллинга - по Х, по Y или по двум</param>
	/// <param name="par">Окно, к которому привязывается скроллинг</param>
	public Scroll(Rect rectangle, CommonInterface.ScollType scrollType, BaseWindow par)
	{
		_rectangle = new Rect(CommonInterface.ToPixelX(CommonInterface.deltaX) + CommonInterface.ToPixelX(rectangle.x), CommonInterface.ToPixelY(rectangle.y), CommonInterface.ToPixelX(rectangle.width), CommonInterface.ToPixelY(rectangle.height));
		_scrollType = scrollType;
		parent = par;
	}

	/// <summary>
	/// Главная функция. Механизм скроллинга. 
	/// Возвращает -1 - скроллинка прошла; -2 - скроллинга не было, иначе - номер этапа, на кот. мы остановились.
	/// </summary>
	/// <returns>См. описание</returns>
    public int Update()
    {
        ret = -2;

        // Each wheel notch moves the window a fixed 40 pixels vertically, whatever the scroll
        // type.
        if (Input.GetAxis("Mouse ScrollWheel") > 0)
        {
            MoveWindow(new Vector2(0f, -40f));
        }
        else if (Input.GetAxis("Mouse ScrollWheel") < 0)
        {
            MoveWindow(new Vector2(0f, 40f));
        }

        if (Input.touches.Length > 0)
        {
            Touch touch = Input.touches[0];
            
            if (touch.phase == TouchPhase.Began)
            {
                // beginTouch is recorded even outside the scroll area, so the tap-versus-drag test
                // still works for buttons elsewhere.
                beginTouch = new Vector2(touch.position.x, touch.position.y);
                if (_rectangle.Contains(touch.position))
                {
                    _scoll = true;
                    _startTime=Time.time;
                    _startPosition = _prevPosition = touch.position;
                }
            }

            if (touch.phase == TouchPhase.Moved  && _scoll)
            {
                if (_scrollType==CommonInterface.ScollType.X)
                {
                    MoveWindow(new Vector2(touch.position.x-_prevPosition.x,0f));
                }
                
                if (_scrollType==CommonInterface.ScollType.Y)
                {
                    MoveWindow(new Vector2(0f,touch.position.y - _prevPosition.y));
                }

                if (_scrollType==CommonInterface.ScollType.Both)
                {
                    MoveWindow(new Vector2(touch.position.x - _prevPosition.x, touch.position.y - _prevPosition.y));
                }


                _prevPosition = touch.position;
                ret = -1;
            }

            if (touch.phase == TouchPhase.Ended && _scoll)
            {
				this.endTouch = new Vector2(touch.position.x, touch.position.y);
                _scoll = false;
                _first = true;
                _time = Time.time - _startTime;
                _distance = touch.position - _startPosition;
                // Release speed is the drag distance over its time, scaled by screen height
                // against the current graphic pack height; a press released in its own frame has no
                // speed.
                _speed = _time > 0f ? _distance * Screen.height / (CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].y * _time * 90f) : Vector2.zero;
                if (_scrollType == CommonInterface.ScollType.X)
                {
                    _speed.y = 0;
                }
                if (_scrollType == CommonInterface.ScollType.Y)
                {
                    _speed.x = 0;
                }
                // A release more than 15 pixels per 1024 of screen width from the press counts as
                // a drag and cancels the menu button; the integer division drops the fraction,
                // giving 14 on an 1000-pixel screen.
                if (Vector2.Distance(beginTouch, touch.position)> 15*Screen.width/1024) MenuController.touchBtn = null;
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                beginTouch = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                if (_rectangle.Contains(Input.mousePosition))
                {
                    _scoll = true;
                    _startTime = Time.time;

                    _startPosition = _prevPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                }
            }

            if (_scoll)
            {
                if (new Vector2(Input.mousePosition.x, Input.mousePosition.y) != _prevPosition)
                {
                    if (_scrollType == CommonInterface.ScollType.X)
                    {
                        MoveWindow(new Vector2(Input.mousePosition.x - _prevPosition.x, 0f));
                    }
                    if (_scrollType == CommonInterface.ScollType.Y)
                    {
                        MoveWindow(new Vector2(0f, Input.mousePosition.y - _prevPosition.y));
                    }
                    if (_scrollType == CommonInterface.ScollType.Both)
                    {
                        MoveWindow(new Vector2(Input.mousePosition.x - _prevPosition.x, Input.mousePosition.y - _prevPosition.y));
                    }
                    _prevPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                    ret = -1;
                }
            }

            if (Input.GetMouseButtonUp(0))
            {
                endTouch = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                if (_scoll)
                {
                    _scoll = false;
                    _first = true;
                    _time = Time.time - _startTime;
                    _distance = new Vector2(Input.mousePosition.x, Input.mousePosition.y) - _startPosition;
                    _speed = _time > 0f ? _distance * Screen.height / (CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].y * _time * 90f) : Vector2.zero;
                    if (_scrollType == CommonInterface.ScollType.X)
                    {
                        _speed.y = 0;
                    }
                    if (_scrollType == CommonInterface.ScollType.Y)
                    {
                        _speed.x = 0;
                    }
                }
                if (Vector2.Distance(beginTouch, endTouch) > 15*Screen.width/1024) MenuController.touchBtn = null;
            }
        }

        if (_first && (_speed != Vector2.zero))
        {
            ret = -1;
            // Inertia stops on an axis once its speed falls below 10 pack pixels scaled to the
            // screen.
            if (Mathf.Abs(_speed.x) < 10 * Screen.width / CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].x)
            {
                _speed.x = 0;
            }
            if (Mathf.Abs(_speed.y) < 10 * Screen.height / CommonInterface.graphicPacks[CommonInterface.currentGraphicPack].y)
            {
                _speed.y = 0;
            }
            if (!MoveWindow(_speed))
            {
                _speed = Vector2.zero;
            }
            // Each frame keeps 90% of the speed, so a 100 pixel speed drops to about 35 after 10
            // frames.
            _speed = _speed * 0.9f;
            
            if (_speed==Vector2.zero) 
            {
                _first = false;
                if (_points != null)
                {
                    _second = _scrollType != CommonInterface.ScollType.Both;

                    // The nearest point to the current position is chosen; only X or Y types
                    // align, Both does not.
                    float minDist = 100000000f;
                    for (int i = 0; i < _points.Length; i++)
                    {
                        if (_scrollType == CommonInterface.ScollType.X)
                        {
                            if (Mathf.Abs(minDist) > Mathf.Abs(parent.Position.x - _points[i].x))
                            {
                                minDist = _points[i].x - parent.Position.x;
                                _distance.x = CommonInterface.ToPixelX(minDist);
                                // The gap to the nearest point is covered in steps equal moves,
                                // then the axis is snapped to the point.
                                _speed.x = _distance.x / steps;
                                curPos = i;
                            }
                        }
                        if (_scrollType == CommonInterface.ScollType.Y)
                        {
                            if (Mathf.Abs(minDist) > Mathf.Abs(parent.Position.y - _points[i].y))
                            {
                                minDist = _points[i].y - parent.Position.y;
                                _distance.y = CommonInterface.ToPixelY(minDist);
                                curPos = i;
                                _speed.y = _distance.y / steps;
                            }
                        }
                    }
                    count = steps;
                }
            }
        }

        if (_second && (_speed != Vector2.zero) && (count>0))
        {
            count--;
            if (!MoveWindow(_speed))
            {
                count = 0;
            }
            
            if (count == 0)
            {
                if (_scrollType == CommonInterface.ScollType.Y)
                {
                    float tmp_y = CommonInterface.ToPixelY(_points[curPos].y)-CommonInterface.ToPixel(parent.Position.y, Screen.height);
                    MoveWindow(new Vector2(0f, tmp_y));
                }
                if (_scrollType == CommonInterface.ScollType.X)
                {
                    float tmp_x = CommonInterface.ToPixelX(_points[curPos].x) - CommonInterface.ToPixel(parent.Position.x, Screen.width);
                    MoveWindow(new Vector2(tmp_x, 0f));
                }
                _second = false;
                ret= curPos;
            }
        }
        else if (_speed==Vector2.zero && _second)
        {
            float tmp_y = CommonInterface.ToPixelY(_points[curPos].y) - CommonInterface.ToPixel(parent.Position.y, Screen.height);
            MoveWindow(new Vector2(0f, tmp_y));
            _second = false;
            ret = curPos;
        }
        
        return ret;
    }

	/// <summary>
	/// Смещает окно на дельту
	/// </summary>
	/// <param name="delta">Смещение</param>
	/// <returns>Возвращает, прошло ли смещение</returns>
    public bool MoveWindow(Vector2 delta)
    {
        // Both axes are truncated to whole pixels before being turned into percent.
        Vector3 move = new Vector3(CommonInterface.ToPercent((int)delta.x, Screen.width), CommonInterface.ToPercent((int)delta.y, Screen.height), 0);
        return parent.Move(move);
    }

	/// <summary>
	/// Перемещает к точке
	/// </summary>
	/// <param name="coord">Точка</param>
	/// <returns>Возвращает, перешла ли к точке</returns>
    public bool MoveWindowTo(Vector2 coord)
    {
        Vector3 moveTo = new Vector3(CommonInterface.ToPercent((int)coord.x, Screen.width), CommonInterface.ToPercent((int)coord.y, Screen.height), 0);
        return parent.MoveTo(moveTo);
    }
}
