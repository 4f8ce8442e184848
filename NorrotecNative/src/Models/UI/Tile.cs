/*
 * A game board tile with its position, row and column, color, mission link, and sets of target and
 * current animation values. The current values, Color, IsVisible and AllowOpening go through
 * SetProperty. The target values and the rest are plain properties, so changing them raises
 * nothing. Reset returns a tile to its starting values so it can be reused.
 */
using System;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Models.UI
{
    public class Tile : PropertyClass
    {
        /// <summary>
        /// Sets only the two opacities. CurrentScale and CurrentRotation start at 0 until Reset or
        /// a caller changes them.
        /// </summary>
        public Tile()
        {
            TargetOpacity = 1.0;
            CurrentOpacity = 1.0;
        }

		public int Position { get; set; }
		public int Column { get; set; }
		public int Row { get; set; }
		public bool Complete { get; set; }

        private Color _color;
        public Color Color 
        {
            get
            {
                return _color;
            }
            set
            {
                SetProperty(ref _color, value);
            }
        }
		public bool Blank { get; set; }
		public int CurrentDrop { get; set; }
		public Guid? mission_id { get; set; }

		public double TargetTranslationX { get; set; }
		public double TargetTranslationY { get; set; }
		public double TargetOpacity { get; set; }

        private double _currentTranslationX;
        public double CurrentTranslationX 
        {
            get
            {
                return _currentTranslationX;
            }
            set
            {
                SetProperty(ref _currentTranslationX, value);
            }
        }

        private double _currentTranslationY;
		public double CurrentTranslationY
		{
			get
			{
				return _currentTranslationY;
			}
			set
			{
				SetProperty(ref _currentTranslationY, value);
			}
		}

        private double _currentOpacity;
		public double CurrentOpacity
		{
			get
			{
				return _currentOpacity;
			}
			set
			{
				SetProperty(ref _currentOpacity, value);
			}
		}

		private double _currentScale;
		public double CurrentScale
		{
			get
			{
				return _currentScale;
			}
			set
			{
				SetProperty(ref _currentScale, value);
			}
		}

        private double _currentRotation;
		public double CurrentRotation
		{
			get
			{
				return _currentRotation;
			}
			set
			{
				SetProperty(ref _currentRotation, value);
			}
		}

        private bool _isVisible = true;
		public bool IsVisible
		{
			get
			{
				return _isVisible;
			}
			set
			{
				SetProperty(ref _isVisible, value);
			}
		}

        private bool _allowOpening = true;
        public bool AllowOpening
        {
            get
            {
                return _allowOpening;
            }
            set
            {
                SetProperty(ref _allowOpening, value);
            }
        }

		/// <summary>
		/// Runs inside CoreUtility.ExecuteMethod. Position, Column, Row, Color and AllowOpening are
		/// kept as they are. IsVisible becomes false even though a new tile starts visible, so a
		/// caller has to show the tile again.
		/// </summary>
		public void Reset()
		{
			CoreUtility.ExecuteMethod("Tile.Reset", () =>
			{
				mission_id = null;
				Blank = false;
				Complete = false;
				IsVisible = false;
                CurrentDrop = 0;
				CurrentOpacity = 1.0;
				CurrentScale = 1.0;
				CurrentRotation = 0;
				CurrentTranslationX = 0;
				CurrentTranslationY = 0;
				TargetOpacity = 1.0;
				TargetTranslationX = 0;
				TargetTranslationY = 0;
			});
		}
    }
}
