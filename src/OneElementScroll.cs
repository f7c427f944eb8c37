using System;
using UnityEngine;

/// <summary>
/// Класс, реализующий скроллинг.
/// Непереносим.
/// </summary>
public class OneElementScroll
{
	/// <summary>
	/// Стартовая позиция скроллинга по оси скроллинга.
	/// </summary>
	private float _startPosition;

	/// <summary>
	/// Время начала скроллинга.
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
	/// Это - область экрана, которая отслеживает скроллинг.
	/// Фактически, это область, в которой можно скроллить.
	/// </summary>
    
	public Rect _rectangle;

	/// <summary>
	/// Флаг, который становится true, как только мы касаемся этого скроллинга, и false, как только мы отпускаем тач.
	/// </summary>
	private bool _scoll = false;

	/// <summary>
	/// Скорость скроллинга.
	/// </summary>
	private Vector2 _speed;

	/// <summary>
	/// Флаг, который становится true, как только мы отпустили тач, и становится в false, как только мы доскроллили до нужной точки.
	/// </summary>
	private bool _slide = false;

	/// <summary>
	/// Массив точек, к которым мы будем скроллить.
	/// </summary>
	private Vector2[] _points;

	/// <summary>
	/// Индексатор в массиве точек, куда мы скроллим.
	/// </summary>
	public int nextPos;

	/// <summary>
	/// Предыдущая позиция касания.
	/// </summary>
	private Vector2 _prevPosition = new Vector2(0f, 0f);

	/// <summary>
	/// На какой мы этап проскроллили.
	/// </summary>
	public int curPos;

	/// <summary>
	/// Переменная, возвращаемая функцией Update().
	/// </summary>
	private int ret;

	/// <summary>
	/// Окно, к которому "привязан" скроллинг.
	/// </summary>
	private BaseWindow parent;

	/// <summary>
	/// В принципе, какие-то служебные переменные
	/// </summary>
	private int count;

	Ray ray;

	RaycastHit hit;

	int steps = 10;

	/// <summary>
	/// Является ли нагом
	/// </summary>
	private bool nag = false;

	/// <summary>
	/// Является ли скроллинг Y
	/// </summary>
	private bool scrollY;

	/// <summary>
	/// Конструктор
	/// </summary>
	/// <param name="rectangle">Обл. скр. в экстен. коорд.</param>
	/// <param name="points">массив точек, к кот. мы будем листать в экстен. координ.</param>
	/// <param name="par">окно, к кот. привязан скроллинг</param>
    public OneElementScroll(Rect rectangle, Vector2 [] points, BaseWindow par)
    {
		// The scroll area is converted once to pixels, shifted by CommonInterface.deltaX; a later
		// screen size change is not picked up.
		_rectangle = new Rect(CommonInterface.ToPixelX(CommonInterface.deltaX) + CommonInterface.ToPixelX(rectangle.x), CommonInterface.ToPixelY(rectangle.y), CommonInterface.ToPixelX(rectangle.width), CommonInterface.ToPixelY(rectangle.height));
        _points = points;
        parent = par;
        curPos = nextPos = 0;
        this.scrollY = true;
    }

	/// <summary>
	/// Конструктор с параметром новыми
	/// </summary>
	/// <param name="rectangle">Обл. скр. в экстен. коорд.</param>
	/// <param name="points">массив точек, к кот. мы будем листать в экстен. координ.</param>
	/// <param name="par">окно, к кот. привязан скроллинг</param>
	/// <param name="isYScroll">Является ли скроллинг на Y</param>
	public OneElementScroll(Rect rectangle, Vector2 [] points, BaseWindow par, bool isYScroll)
	{
		_rectangle = new Rect(CommonInterface.ToPixelX(CommonInterface.deltaX) + CommonInterface.ToPixelX(rectangle.x), CommonInterface.ToPixelY(rectangle.y), CommonInterface.ToPixelX(rectangle.width), CommonInterface.ToPixelY(rectangle.height));
		_points = points;
		parent = par;
		curPos = nextPos = 0;
		this.scrollY = isYScroll;
		if (!scrollY)
		{
			// Horizontal scrolls default to 20 settle steps, vertical to 10.
			steps = 20;
		}
	}

	/// <summary>
	/// Конструктор с параметром новыми
	/// </summary>
	/// <param name="rectangle">Обл. скр. в экстен. коорд.</param>
	/// <param name="points">массив точек, к кот. мы будем листать в экстен. координ.</param>
	/// <param name="par">окно, к кот. привязан скроллинг</param>
	/// <param name="isYScroll">Является ли скроллинг на Y</param>
	/// <param name="nags">Является ли нагом</param>
	public OneElementScroll(Rect rectangle, Vector2 [] points, BaseWindow par, bool isYScroll, bool nags)
	{
		_rectangle = new Rect(CommonInterface.ToPixelX(CommonInterface.deltaX) + CommonInterface.ToPixelX(rectangle.x), CommonInterface.ToPixelY(rectangle.y), CommonInterface.ToPixelX(rectangle.width), CommonInterface.ToPixelY(rectangle.height));
		_points = points;
		parent = par;
		curPos = nextPos = 0;
		this.scrollY = isYScroll;
		if (!scrollY)
		{
			steps = 20;
		}
		this.nag = nags;
	}

	/// <summary>
	/// Конструктор с параметром новыми
	/// </summary>
	/// <param name="rectangle">Обл. скр. в экстен. коорд.</param>
	/// <param name="points">массив точек, к кот. мы будем листать в экстен. координ.</param>
	/// <param name="par">окно, к кот. привязан скроллинг</param>
	/// <param name="isYScroll">Является ли скроллинг на Y</param>
	/// <param name="nags">Является ли нагом</param>
	/// <param name="step">Количество шагов</param>
	public OneElementScroll(Rect rectangle, Vector2[] points, BaseWindow par, bool isYScroll, bool nags, int step)
	{
		_rectangle = new Rect(CommonInterface.ToPixelX(CommonInterface.deltaX) + CommonInterface.ToPixelX(rectangle.x), CommonInterface.ToPixelY(rectangle.y), CommonInterface.ToPixelX(rectangle.width), CommonInterface.ToPixelY(rectangle.height));
		_points = points;
		parent = par;
		curPos = nextPos = 0;
		this.scrollY = isYScroll;
		this.steps = step;
		this.nag = nags;
	}

    /// <summary>
    /// Главная функция. Механизм скроллинга. 
    /// Возвращает -1 - скроллинка прошла; -2 - скроллинга не было, иначе - номер этапа, на кот. мы остановились.
    /// </summary>
    /// <returns>См. описание</returns>
	public int Update()
    {
        // Return codes: -3 no input, -4 a touch or held button, -2 press or release, -1 dragging,
        // a point index when settling ends.
        ret = -3;
        if (Input.touches.Length > 0)
        {
            ret = -4;
            Touch touch=Input.touches[0];
            
            if (touch.phase == TouchPhase.Began)
            {
                if (_rectangle.Contains(touch.position))
                {
                    _scoll = true;
                    _slide = false;
                    if(scrollY) _startPosition = touch.position.y;
                    else _startPosition = touch.position.x; 
                	
					_prevPosition = touch.position;
                }
                // Any touch start returns -2, even one outside the scroll area.
                ret = -2;
            }

            if ((touch.phase == TouchPhase.Moved) && _scoll)
            {
                if (scrollY)
                {
                    // The finger delta in percent of the screen is scaled down (quarter
                    // vertically, half horizontally), so the window moves slower than the finger.
                    MoveWindow(new Vector2(0f, (CommonInterface.ToPercent(touch.position.y, Screen.height)-CommonInterface.ToPercent(_prevPosition.y, Screen.height))/4f));
                    // A drag more than 10 pixels from the start cancels the pending menu button
                    // press; the check uses the previous position, so it lags one frame.
                    if (Mathf.Abs(_prevPosition.y - _startPosition) > 10f) MenuController.touchBtn = null;
                }
                else
                {
                    MoveWindow(new Vector2((CommonInterface.ToPercent(touch.position.x, Screen.width) - CommonInterface.ToPercent(_prevPosition.x, Screen.width)) / 2f, 0f));
                    if (Mathf.Abs(_prevPosition.x - _startPosition) > 10f) MenuController.touchBtn = null;
                }
                _prevPosition = touch.position;
                ret = -1;
            }

            if (touch.phase == TouchPhase.Ended && _scoll)
            {
                _scoll = false;
                _slide = true;
                if (scrollY)
                {
                    // Only one step per release: a swipe toward lower coordinates goes to the next
                    // point and the opposite to the previous, clamped at both ends.
                    if (touch.position.y < _startPosition && curPos < _points.Length - 1)
                    {
                        nextPos = curPos + 1;
                    }
                    if (touch.position.y > _startPosition && curPos > 0)
                    {
                        nextPos = curPos - 1;
                    }

                    // If the release position equals the start, nextPos keeps its old value, so
                    // the window settles back on it.
                    float dis = _points[nextPos].y - parent.Position.y;

                    _speed = Vector3.zero;

                    _speed.y = dis / steps;
                }
                else
                {
                    if (touch.position.x < _startPosition && curPos < _points.Length - 1)
                    {
                        nextPos = curPos + 1;
                    }
                    if (touch.position.x > _startPosition && curPos > 0)
                    {
                        nextPos = curPos - 1;
                    }

                    float dis = _points[nextPos].x - parent.Position.x;

                    _speed = Vector3.zero;

					if (nag && dis != 0f)
					{
						// In nag mode the speed is a fixed 0.05 per step with the sign of the
						// distance; a zero distance (a tap) takes the plain step below, which is 0.
						_speed.x = dis / Mathf.Abs(dis);
						_speed.x *= 0.05f;
						// On screens narrower than 1.4:1 the step is made larger; the touch path
						// uses 1.13 and the mouse path 1.12.
						if ((float)Screen.width / Screen.height < 1.4f)
						{
							_speed.x *= 1.13f;
						}
					}
					else
					{
						_speed.x = dis / steps;
					}
                }
                // Settling always runs steps frames, then snaps to the exact point.
                count = steps;
                ret = -2;
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0) && _rectangle.Contains(Input.mousePosition))
            {
                _scoll = true;
                _slide = false;
                if (scrollY) _startPosition = Input.mousePosition.y;
                else _startPosition = Input.mousePosition.x; 
                _prevPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                ret = -2;
            }

            if (Input.GetMouseButton(0))
            {
                ret = -4;
            }

            if (_scoll)
            {
                if (new Vector2(Input.mousePosition.x, Input.mousePosition.y) != _prevPosition)
                {
                    if (scrollY)
                    {
                        MoveWindow(new Vector2(0f, (CommonInterface.ToPercent(Input.mousePosition.y, Screen.height) - CommonInterface.ToPercent(_prevPosition.y, Screen.height)) / 4f));
                        if (Mathf.Abs(_prevPosition.y - _startPosition) > 10f) MenuController.touchBtn = null;
                    }
                    else
                    {
                        MoveWindow(new Vector2((CommonInterface.ToPercent(Input.mousePosition.x, Screen.width) - CommonInterface.ToPercent(_prevPosition.x, Screen.width)) / 2f, 0f));
                        if (Mathf.Abs(_prevPosition.x - _startPosition) > 10f) MenuController.touchBtn = null;
                    }
                    _prevPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                    ret = -1;
                    // With the mouse any movement at all cancels the pending menu button, not just
                    // moves beyond 10 pixels.
                    MenuController.touchBtn = null;
                }
            }

            if (Input.GetMouseButtonUp(0) && _scoll)
            {
                _scoll = false;
                _slide = true;
                if (scrollY)
                {
                    if (Input.mousePosition.y < _startPosition && curPos < _points.Length - 1)
                    {
                        nextPos = curPos + 1;
                    }
                    if (Input.mousePosition.y > _startPosition && curPos > 0)
                    {
                        nextPos = curPos - 1;
                    }

                    float dis = _points[nextPos].y - parent.Position.y;

                    _speed = Vector3.zero;

                    _speed.y = dis / steps;
                }
                else
                {
                    if (Input.mousePosition.x < _startPosition && curPos < _points.Length - 1)
                    {
                        nextPos = curPos + 1;
                    }
                    if (Input.mousePosition.x > _startPosition && curPos > 0)
                    {
                        nextPos = curPos - 1;
                    }

                    float dis = _points[nextPos].x - parent.Position.x;

                    _speed = Vector3.zero;

					if (nag && dis != 0f)
					{
						_speed.x = dis / Mathf.Abs(dis);
						_speed.x *= 0.05f;
						if ((float)Screen.width / Screen.height < 1.4f)
						{
							_speed.x *= 1.12f;
						}
					}
					else
					{
						_speed.x = dis / steps;
					}
                }
                ret = -2;
                count = steps;
            }
        }

        if (_slide && (_speed != Vector2.zero) && (count > 0))
        {
            count--;
            // If the parent refuses to move, settling stops at once and jumps to the snap below.
            if (!MoveWindow(_speed))
            {
                count = 0;
                ret = -2;
            }

            if (count == 0)
            {
                if (scrollY)
                {
                    float tmp_y = CommonInterface.ToPixelY(_points[nextPos].y)-CommonInterface.ToPixel(parent.Position.y, Screen.height);
                    MoveWindow(new Vector2(0f, tmp_y));
                }
                else
                {
                    float tmp_x = CommonInterface.ToPixelX(_points[nextPos].x) - CommonInterface.ToPixel(parent.Position.x, Screen.width);
                    // The horizontal remainder is applied in one move, so float error from the
                    // steps does not pile up between pages.
                    MoveWindow(new Vector2(tmp_x, 0f));
                }
                _slide = false;
                ret = nextPos;
                // curPos is updated only when settling ends, so a new drag during settling still
                // measures from the old point.
                curPos = nextPos;
            }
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
        Vector3 move;
        if (scrollY)
        {
            // Deltas over 1 are treated as pixels and turned into percent; deltas of 1 or less are
            // passed through as already in percent.
            if (Mathf.Abs(delta.y) > 1f)
            {
                // Casting to int drops the fraction, so a 3.7 pixel delta moves only 3 pixels.
                move = new Vector3(0f, CommonInterface.ToPercent((int)delta.y, Screen.height), 0);
            }
            else
            {
                move = new Vector3(0f, delta.y, 0);
            }
        }
        else
        {
            if (Mathf.Abs(delta.x) > 1f)
            {
                move = new Vector3(CommonInterface.ToPercent((int)delta.x, Screen.width), 0f, 0);
            }
            else
            {
                move = new Vector3(delta.x, 0f, 0);
            }
        }
        return parent.Move(move);
    }
}
