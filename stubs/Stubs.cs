// Plain stand-in for the game Celeste, its Everest loader and Monocle engine, and DJMapHelper's Shield.
using Celeste.Mod;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;
using System.Reflection;

namespace Monocle {
	public class Component {
		public Entity Entity;
		/// <summary>
		/// This stub ignores both flags, unlike Monocle's Component, which stores them in its
		/// Active and Visible fields.
		/// </summary>
		public Component(bool active = true, bool visible = true) {
		}
		public virtual void Render() {
		}
	}
	public class ComponentList : List<Component> {
		public T Get<T>() where T : Component => GetAll<T>().FirstOrDefault();
		public IEnumerable<T> GetAll<T>() where T : Component => this.OfType<T>();
	}
	public class Entity {
		public Vector2 Position;
		public bool Visible = true;
		public ComponentList Components = new();
		public Entity(Vector2 position) {
			Position = position;
		}
		public void Add(Component component) {
			component.Entity = this;
			Components.Add(component);
		}
		public virtual void Awake(Scene scene) {
		}
	}
	public class EntityList : List<Entity> {
		public List<T> FindAll<T>() where T : Entity => this.OfType<T>().ToList();
	}
	public class Scene {
		public EntityList Entities = new();
	}
	public class Sprite : Component {
		public Vector2 Position;
	}
	public class Wiggler : Component {
		private float increment;
		public float Value;
		public Wiggler(float duration) {
			increment = 1f / duration;
		}
	}
	public static class Draw {
		/// <summary>
		/// This stub writes a line of text instead of drawing, unlike Monocle, which renders the
		/// circle outline.
		/// </summary>
		public static void Circle(Vector2 position, float radius, Color color, int resolution) {
			Console.WriteLine($"circle at {position} radius {radius} colour {color} resolution {resolution}");
		}
	}
}

namespace Celeste {
	public class EntityData {
		public string Name;
		public Vector2 Position;
		public Dictionary<string, object> Values = new();
		public string Attr(string key, string defaultValue) => Values.TryGetValue(key, out object value) ? value.ToString() : defaultValue;
	}
	public class Level : Scene {
		public void Run(EverestModule module, EntityData data) {
			module.Load();
			Type type = module.GetType().Assembly.GetTypes().First(t => t.GetCustomAttribute<CustomEntityAttribute>()?.IDs.Contains(data.Name) == true);
			Entities.Add((Entity)Activator.CreateInstance(type, data, Vector2.Zero));
			Entities.ForEach(entity => entity.Awake(this));
			Entities.FindAll(entity => entity.Visible).ForEach(entity => entity.Components.ForEach(component => component.Render()));
		}
	}
}

namespace Celeste.Mod {
	public abstract class EverestModule {
		public abstract void Load();
		public abstract void Unload();
	}
	public enum LogLevel {
		Error
	}
	public static class Logger {
		public static void Log(LogLevel level, string tag, string message) {
			Console.WriteLine($"[{tag}] {level}: {message}");
		}
	}
}

namespace Celeste.Mod.Entities {
	public class CustomEntityAttribute : Attribute {
		public string[] IDs;
		public CustomEntityAttribute(params string[] ids) {
			IDs = ids;
		}
	}
}

namespace Celeste.Mod.DJMapHelper.Entities {
	public class Shield : Entity {
		public Shield(Vector2 position) : base(position) {
			Add(new Sprite());
			Add(new Wiggler(0.5f));
		}
	}
}
