/*
 * Builds and starts a one-property double animation on a named control, taking every value as a
 * string that is first resolved through TextUtility.ReplaceAllSpecialText against the
 * EventInvoker. Invoke passes Run and the invoker to AsyncUtility.DispatcherBeginInvoke and
 * returns TaskSource's task. Run looks up the target in UserDataManager.ControlDictionary, fills
 * From, To, By, Duration and easing, wraps the animation in a Storyboard and begins it. The nested
 * EasingFunctionInfo turns its stored type, mode and string parameters into a platform easing
 * object. Every path through Run, failures included, ends by setting the task result to true,
 * either at once or when the storyboard completes.
 */
using System;
using System.Xml.Serialization;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System.Windows.Media.Animation;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
	/// <summary>
	/// コントロールのプロパティを変更する効果を指定します。
	/// </summary>
	[Description("コントロールのプロパティを一定時間かけて変更します。"),
	Header("コントロールのアニメーション"),
	EditableControl(typeof(AnimationCommandControl))]
	public class AnimationCommand : BaseCommand
	{
		#region Property

		/// <summary>
		/// 変更先となるコントロールのIDを取得／設定します。
		/// </summary>
		[Header("対象ID"),
		Description("アニメーションの対象コントロールのIDを設定します。"),
		CommandControlMember(CommandControlMemberType.Normal)]
		public string TargetId { get; set; }

		/// <summary>
		/// 変更させる要素を取得／設定します。
		/// </summary>
		[Header("要素"),
		Description("変更させる要素の種類を設定します。")]
		public ControlPropertyType Property { get; set; }

		/// <summary>
		/// 変更が完了するまでの時間を取得／設定します。
		/// </summary>
		[Header("時間"),
		Description("アニメーションを完了させるまでの時間（ミリセカンド）を設定します。"),
		CommandControlMember(CommandControlMemberType.Special)]
		public string Duration { get; set; }

		/// <summary>
		/// 変更開始時の値を取得／設定します。
		/// </summary>
		[Header("起点"),
		Description("開始時の値を設定します。設定しないと、現在の値になります。"),
		CommandControlMember(CommandControlMemberType.Special)]
		public string From { get; set; }

		/// <summary>
		/// 変更終了時の値を取得／設定します。
		/// </summary>
		[Header("終点"),
		Description("終点時の値を設定します。"),
		CommandControlMember(CommandControlMemberType.Special)]
		public string To { get; set; }

		/// <summary>
		/// 増減値を取得／設定します。
		/// </summary>
		[Header("変化量"),
		Description("値を相対的に変化させる場合、増減させる値を設定します。"),
		CommandControlMember(CommandControlMemberType.Special)]
		public string By { get; set; }

		/// <summary>
		/// <see cref="AnimationCommand"/> が変更を完了するまで待機するかどうかを表す値を取得／設定します。
		/// </summary>
		[Header("待機"),
		Description("アニメーションが完了するまで次のコマンドの実行を待機するか設定します。")]
		public bool Waits { get; set; }

		/// <summary>
		/// Easing settings for the animation; when their type is None, GetEasingFunction returns
		/// null and the animation gets no easing function.
		/// </summary>
		public EasingFunctionInfo EasingFunction { get; set; }

		#endregion

		#region Constructor

		/// <summary>
		/// <see cref="AnimationCommand"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public AnimationCommand()
		{
			// Defaults are Height as the property, an empty target, a 1000 ms duration, and empty
			// From, To and By. An empty From means start at the control's current value, and an
			// empty To or By stays unset.
			this.Property = ControlPropertyType.Height;
			this.TargetId = "";
			this.Duration = "1000";
			this.From = "";
			this.To = "";
			this.By = "";
			this.EasingFunction = new EasingFunctionInfo();
		}

		#endregion

		#region Method

		/// <summary>
		/// 文字列表現を取得します。
		/// </summary>
		/// <returns>文字列。</returns>
		public override string ToString()
		{
			return string.Format("[{0}]　対象ID：{1}　プロパティ：{2}", this.Name, this.TargetId, this.Property);
		}

		public override Task<bool> Invoke(EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);

			// Run is not called directly here; it is passed with the invoker to
			// AsyncUtility.DispatcherBeginInvoke, and the returned task is the one Run completes.
			AsyncUtility.DispatcherBeginInvoke(new System.Action<EventInvoker>(this.Run), eventInvoker);

			return this.TaskSource.Task;
		}

		private void Run(EventInvoker eventInvoker)
		{
			try
			{
				// The target ID may contain special text, so it is resolved first, and the
				// resolved ID is the key for both dictionary lookups below.
				string targetId = TextUtility.ReplaceAllSpecialText(this.TargetId, eventInvoker);

				DoubleAnimation myDoubleAnimation = new DoubleAnimation();
				if (string.IsNullOrEmpty(this.From))
				{
					// With no From given, the start value is read from the control, and the boxed
					// value must be a double for the unboxing cast. A missing ID or a non-double
					// value throws into the catch below.
					System.Windows.FrameworkElement element = UserDataManager.ControlDictionary[targetId];
					object current = element.GetValue(ControlUtility.GetProperty(this.Property));
					myDoubleAnimation.From = (double)(current);
				}
				else
				{
					myDoubleAnimation.From = double.Parse(TextUtility.ReplaceAllSpecialText(this.From, eventInvoker));
				}
				// To and By are only set when their strings are non-empty; otherwise they stay
				// null on the DoubleAnimation.
				if (string.IsNullOrEmpty(this.To) == false)
				{
					myDoubleAnimation.To = double.Parse(TextUtility.ReplaceAllSpecialText(this.To, eventInvoker));
				}
				if (string.IsNullOrEmpty(this.By) == false)
				{
					myDoubleAnimation.By = double.Parse(TextUtility.ReplaceAllSpecialText(this.By, eventInvoker));
				}
				// Duration is a count of milliseconds: "1000" after replacement becomes
				// TimeSpan.FromMilliseconds(1000.0), which is one second. A value that does not
				// parse as a double throws into the catch.
				myDoubleAnimation.Duration = new System.Windows.Duration(TimeSpan.FromMilliseconds(double.Parse(TextUtility.ReplaceAllSpecialText(this.Duration, eventInvoker))));
				myDoubleAnimation.EasingFunction = this.EasingFunction.GetEasingFunction(eventInvoker);

				// The target and the property path use the same resolved ID and the same
				// dependency property that was read for the default From.
				Storyboard.SetTarget(myDoubleAnimation, UserDataManager.ControlDictionary[targetId]);
				Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(ControlUtility.GetProperty(this.Property)));

				Storyboard sb = new Storyboard();
				sb.Children.Add(myDoubleAnimation);
				sb.Begin();

				// With Waits set, the task stays pending until the storyboard's Completed event
				// fires. Otherwise it completes right after Begin, while the animation is still
				// playing.
				if (this.Waits == true)
				{
					sb.Completed += new EventHandler((object sender, EventArgs e) => this.TaskSource.TrySetResult(true));
				}
				else
				{
					this.TaskSource.TrySetResult(true);
				}
			}
			catch (Exception)
			{
				// An unknown ID, a bad number, a wrong value type or an unlisted easing type still
				// completes the task with true, so an awaiting caller is not left pending. A
				// failure before Begin means no animation starts.
				this.TaskSource.TrySetResult(true);
			}
		}
		#endregion

		#region Nested Class

		/// <summary>
		/// アニメーション速度変化の情報を表すクラスです。
		/// </summary>
		public class EasingFunctionInfo
		{
			#region Field

			/// <summary>
			/// The parameters are kept as strings and parsed only in GetEasingFunction, after
			/// special-text replacement. Each one is read only by the easing type that uses it.
			/// </summary>
			private EasingFunctionTypes _EasingFunctionType;

			private EasingModeType _EasingMode;

			private string _Amplitude;

			private string _Bounces;

			private string _Bounciness;

			private string _Power;

			#endregion

			#region Property

			/// <summary>
			/// アニメーション速度変化の種類を取得／設定します。
			/// </summary>
			[Header("待機"),
			Description("アニメーションの速度変化の種類を選択します。")]
			public EasingFunctionTypes EasingFunctionType
			{
				get { return this._EasingFunctionType; }
				set { this._EasingFunctionType = value; }
			}

			/// <summary>
			/// アニメーション速度変化の方式を取得／設定します。
			/// </summary>
			[Header("待機"),
			Description("アニメーションの速度変化の種類を選択できます。")]
			public EasingModeType EasingMode
			{
				get { return this._EasingMode; }
				set { this._EasingMode = value; }
			}

			/// <summary>
			/// 振幅を取得／設定します。
			/// </summary>
			[Header("振幅"),
			Description("揺れ幅のを大きさを設定します。"),
			CommandControlMember(CommandControlMemberType.Special)]
			public string Amplitude
			{
				get { return this._Amplitude; }
				set { this._Amplitude = value; }
			}

			/// <summary>
			/// バウンス回数を取得／設定します。
			/// </summary>
			[Header("バウンス"),
			Description("跳ねる数を設定します。"),
			CommandControlMember(CommandControlMemberType.Special)]
			public string Bounces
			{
				get { return this._Bounces; }
				set { this._Bounces = value; }
			}

			/// <summary>
			/// バウンスの弾力を取得／設定します。
			/// </summary>
			[Header("弾力"),
			Description("跳ねる際の弾力を設定します。"),
			CommandControlMember(CommandControlMemberType.Special)]
			public string Bounciness
			{
				get { return this._Bounciness; }
				set { this._Bounciness = value; }
			}

			/// <summary>
			/// 減衰値を取得／設定します。
			/// </summary>
			[Header("パワー"),
			Description("速度変化の強さを設定します。"),
			CommandControlMember(CommandControlMemberType.Special)]
			public string Power
			{
				get { return this._Power; }
				set { this._Power = value; }
			}
			#endregion

			#region Constructor

			/// <summary>
			/// <see cref="EasingFunctionInfo"/> クラスの新しいインスタンスを初期化します。
			/// </summary>
			public EasingFunctionInfo()
			{
				// With type None, GetEasingFunction returns null before any parameter string is
				// parsed.
				this.EasingFunctionType = EasingFunctionTypes.None;
				this.EasingMode = EasingModeType.EaseIn;
				this.Amplitude = "";
				this.Bounces = "";
				this.Bounciness = "";
				this.Power = "";
			}

			#endregion

			#region Method

			/// <summary>
			/// 速度変化を取得します。
			/// </summary>
			/// <returns></returns>
			public EasingFunctionBase GetEasingFunction(EventInvoker invoker)
			{
				EasingFunctionBase functions;

				// Only the selected type's parameters are parsed. BackEase reads Amplitude,
				// BounceEase reads Bounces as an int and Bounciness as a double, and PowerEase
				// reads Power; CircleEase and SineEase need none. A parse failure or an unlisted
				// enum value throws to the caller.
				switch (this.EasingFunctionType)
				{
					case EasingFunctionTypes.None:
						return null;
					case EasingFunctionTypes.BackEase:
						functions = new BackEase()
						{
							Amplitude = double.Parse(TextUtility.ReplaceAllSpecialText(this.Amplitude, invoker)),
						};
						break;
					case EasingFunctionTypes.BounceEase:
						functions = new BounceEase()
						{
							Bounces = int.Parse(TextUtility.ReplaceAllSpecialText(this.Bounces, invoker)),
							Bounciness = double.Parse(TextUtility.ReplaceAllSpecialText(this.Bounciness, invoker)),
						};
						break;
					case EasingFunctionTypes.CircleEase:
						functions = new CircleEase();
						break;
					case EasingFunctionTypes.PowerEase:
						functions = new PowerEase()
						{
							Power = double.Parse(TextUtility.ReplaceAllSpecialText(this.Power, invoker)),
						};
						break;
					case EasingFunctionTypes.SineEase:
						functions = new SineEase();
						break;
					default:
						throw new InvalidOperationException();
				}

				// EaseIn and EaseInOut map to the platform modes of the same name, and every other
				// value, which is EaseOut, falls to EaseOut.
				if (this.EasingMode == EasingModeType.EaseIn)
				{
					functions.EasingMode = System.Windows.Media.Animation.EasingMode.EaseIn;
				}
				else if (this.EasingMode == EasingModeType.EaseInOut)
				{
					functions.EasingMode = System.Windows.Media.Animation.EasingMode.EaseInOut;
				}
				else
				{
					functions.EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut;
				}

				return functions;
			}
			#endregion

			#region Nested Type

			/// <summary>
			/// 速度変化の方法を列挙型を定義します。
			/// </summary>
			public enum EasingModeType
			{
				EaseOut,

				EaseIn,

				EaseInOut
			}

			/// <summary>
			/// アニメーションの速度変化の種類を表す列挙型です。
			/// </summary>
			public enum EasingFunctionTypes
			{
				/// <summary>
				/// 表示しない状態。
				/// </summary>
				[LabeledEnum("なし")]
				None,
				/// <summary>
				/// 揺れる効果。
				/// </summary>
				[LabeledEnum("振幅")]
				BackEase,
				/// <summary>
				/// 跳ねる効果。
				/// </summary>
				[LabeledEnum("弾み")]
				BounceEase,
				/// <summary>
				/// 円形効果。
				/// </summary>
				[LabeledEnum("円関数")]
				CircleEase,
				/// <summary>
				/// 二次関数以上の効果。
				/// </summary>
				[LabeledEnum("f(t) = tp")]
				PowerEase,
				/// <summary>
				/// Sin曲線の効果。
				/// </summary>
				[LabeledEnum("正弦")]
				SineEase,
			}
			#endregion
		}
		#endregion
	}
}
