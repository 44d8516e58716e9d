/*
 * Turns typed command lines into actions on the live Unity scene. Run splits a line on spaces,
 * dispatches on the first word and then advances the host once through EngineHost.Step. Pointer
 * commands first look up a target by name. They then call the event-system handler interfaces
 * directly on that object's components, so no raycast is involved. The type and select commands
 * set InputField and Dropdown values through With. Pointer and With both use Find, which walks
 * every active scene root depth-first. Show walks only under uiRoot and prints its text, inputs,
 * toggles and buttons.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperGoal.Host
{
    /// <summary>
    /// The start's typed commands, one a line: click, press, drag, type, select, key, wait, show, quit
    /// (README "Start"). A NAME that matches nothing prints "no NAME".
    /// </summary>
    public class Commands
    {
        /// <summary>
        /// Receives the show listing, the "no NAME" messages and the unknown-command messages; it
        /// is flushed only after show.
        /// </summary>
        readonly TextWriter output;
        /// <summary>
        /// Only the children of this transform are listed by show, while name lookups search all
        /// scene roots.
        /// </summary>
        readonly Transform uiRoot;

        public Commands(Transform uiRoot, TextWriter output)
        {
            this.uiRoot = uiRoot;
            this.output = output;
        }

        /// <summary>Runs one command; false after quit.</summary>
        public bool Run(string line)
        {
            // Empty entries are removed, so a run of spaces counts as one separator; "type Box a
            // b" reaches the field as "a b" after the join below.
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # return before EngineHost.Step, so they advance
            // nothing.
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                return true;
            }
            switch (words[0])
            {
                case "click":
                    // Sends only the click call, with no down or up before it.
                    Pointer(words[1], go => Send<IPointerClickHandler>(go, (h, e) => h.OnPointerClick(e), Event(go)));
                    break;
                case "press":
                    // One event object is shared by down, up and click. The RunFor between down
                    // and up lets frames pass while the pointer is held for words[2].
                    Pointer(words[1], go =>
                    {
                        PointerEventData e = Event(go);
                        Send<IPointerDownHandler>(go, (h, d) => h.OnPointerDown(d), e);
                        EngineHost.RunFor(Number(words[2]));
                        Send<IPointerUpHandler>(go, (h, d) => h.OnPointerUp(d), e);
                        Send<IPointerClickHandler>(go, (h, d) => h.OnPointerClick(d), e);
                    });
                    break;
                case "drag":
                    Pointer(words[1], go =>
                    {
                        PointerEventData e = Event(go);
                        Send<IBeginDragHandler>(go, (h, d) => h.OnBeginDrag(d), e);
                        // The event starts at (0,0), so "drag Card 30 -10" gives delta and
                        // position (30,-10) in the single OnDrag call.
                        e.delta = new Vector2(Number(words[2]), Number(words[3]));
                        e.position += e.delta;
                        Send<IDragHandler>(go, (h, d) => h.OnDrag(d), e);
                        // A finger's drag lasts a moment: what follows the pointer (tweens) gets there before it lifts.
                        EngineHost.RunFor(0.2f);
                        Send<IEndDragHandler>(go, (h, d) => h.OnEndDrag(d), e);
                    });
                    break;
                case "type":
                    With<InputField>(words[1], field =>
                    {
                        // Every word after the name is joined back with single spaces. onEndEdit
                        // is then invoked with that same text, as if editing had finished.
                        string text = string.Join(" ", words.Skip(2));
                        field.text = text;
                        field.onEndEdit.Invoke(text);
                    });
                    break;
                case "select":
                    // The index is parsed with the invariant culture; a non-number throws inside
                    // With, where it is logged.
                    With<Dropdown>(words[1], dropdown => dropdown.value = int.Parse(words[2], CultureInfo.InvariantCulture));
                    break;
                case "key":
                    // Only "escape" is simulated; any other key name does nothing here.
                    if (words[1] == "escape")
                    {
                        Input.SimulateKeyDown(KeyCode.Escape);
                    }
                    break;
                case "wait":
                    EngineHost.RunFor(Number(words[1]));
                    break;
                case "show":
                    output.Write(Show());
                    output.Flush();
                    break;
                case "quit":
                    return false;
                default:
                    // An unknown command still falls through to EngineHost.Step and returns true,
                    // so the session goes on.
                    output.WriteLine("unknown command " + words[0]);
                    break;
            }
            // Runs after every command that did not return early, including those whose target was
            // not found.
            EngineHost.Step();
            return true;
        }

        static float Number(string word)
        {
            // The invariant culture makes "0.5" parse the same under every system locale.
            return float.Parse(word, CultureInfo.InvariantCulture);
        }

        static PointerEventData Event(GameObject go)
        {
            // Every pointer command starts from the screen origin; drag is the only command that
            // moves it.
            return new PointerEventData(EventSystem.current) { position = Vector2.zero };
        }

        static void Send<T>(GameObject go, Action<T, PointerEventData> call, PointerEventData e) where T : class
        {
            // ToList takes a snapshot, so a handler that adds or removes components does not
            // disturb the loop. Components that are not Behaviours are always called; disabled
            // Behaviours are skipped.
            foreach (T handler in go.GetComponents<Component>().OfType<T>().ToList())
            {
                if (!(handler is Behaviour behaviour) || behaviour.enabled)
                {
                    // As in Unity, an exception in a handler is logged and the program goes on.
                    try
                    {
                        call(handler, e);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogException(ex);
                    }
                }
            }
        }

        /// <summary>The active object named NAME (or whose path ends with NAME) that takes pointer events.</summary>
        void Pointer(string name, Action<GameObject> act)
        {
            GameObject target = Find(name, go =>
            {
                Selectable selectable = go.GetComponent<Selectable>();
                // A Selectable that is not interactable is rejected even when it has handlers.
                // Another object with the same name can then match instead, or "no NAME" is
                // printed.
                if (selectable != null && !selectable.interactable)
                {
                    return false;
                }
                return go.GetComponents<Component>().Any(c => c is IPointerClickHandler || c is IPointerDownHandler || c is IBeginDragHandler);
            });
            if (target == null)
            {
                output.WriteLine("no " + name);
                return;
            }
            act(target);
        }

        void With<T>(string name, Action<T> act) where T : Component
        {
            // Accepts any active object with a T component; the same last-match rule as Pointer
            // applies.
            GameObject target = Find(name, go => go.GetComponent<T>() != null);
            if (target == null)
            {
                output.WriteLine("no " + name);
                return;
            }
            // Exceptions from setting a value are logged, the same way Send handles them, so one
            // failed command does not stop the session.
            try
            {
                act(target.GetComponent<T>());
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        /// <summary>The last match in depth-first order over the scene's active objects (the one drawn on top).</summary>
        static GameObject Find(string name, Func<GameObject, bool> accepts)
        {
            GameObject found = null;
            foreach (GameObject root in Roots())
            {
                Walk(root.transform, "", (t, path) =>
                {
                    // With a slash, both sides are prefixed with "/" so matching is on whole
                    // segments: "Panel/OK" matches "uiRoot/Panel/OK" but not "MyPanel/OK". Without
                    // a slash, only the object's own name is compared.
                    bool named = name.Contains("/") ? ("/" + path).EndsWith("/" + name) : t.name == name;
                    if (named && accepts(t.gameObject))
                    {
                        // Each match overwrites the previous one, so the last object in walk order
                        // wins.
                        found = t.gameObject;
                    }
                });
            }
            return found;
        }

        static IEnumerable<GameObject> Roots()
        {
            // Every parentless transform is a root, and the list is built before any walk starts.
            return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Select(t => t.gameObject).ToList();
        }

        static void Walk(Transform t, string parentPath, Action<Transform, string> visit)
        {
            // An inactive object stops the walk of its whole subtree, because its children are
            // inactive in the hierarchy too.
            if (!t.gameObject.activeInHierarchy)
            {
                return;
            }
            // A root's path is its bare name; its child "ui_tips" gets "uiRoot/ui_tips".
            string path = parentPath.Length == 0 ? t.name : parentPath + "/" + t.name;
            visit(t, path);
            for (int i = 0; i < t.childCount; i++)
            {
                Walk(t.GetChild(i), path, visit);
            }
        }

        /// <summary>The `show` lines: every active object under uiRoot with a Text, InputField, Button or Toggle.</summary>
        public string Show()
        {
            StringBuilder text = new StringBuilder("== screen\n");
            // Walks start at the children with an empty path, so listed paths leave out uiRoot
            // itself, for example "ui_tips/Panel".
            for (int i = 0; i < uiRoot.childCount; i++)
            {
                Walk(uiRoot.GetChild(i), "", (t, path) =>
                {
                    StringBuilder line = new StringBuilder();
                    Text label = t.GetComponent<Text>();
                    if (label != null)
                    {
                        // Newlines are escaped so that each object stays on one output line.
                        line.Append(" \"").Append((label.text ?? "").Replace("\n", "\\n")).Append('"');
                    }
                    InputField field = t.GetComponent<InputField>();
                    if (field != null)
                    {
                        line.Append(" input \"").Append(field.text ?? "").Append('"');
                    }
                    Toggle toggle = t.GetComponent<Toggle>();
                    if (toggle != null)
                    {
                        line.Append(toggle.isOn ? " [on]" : " [off]");
                    }
                    Button button = t.GetComponent<Button>();
                    // A button that is not interactable gets no [button] mark, though its label
                    // still shows.
                    if (button != null && button.interactable)
                    {
                        line.Append(" [button]");
                    }
                    // Objects with none of the four components are left out, but their children
                    // are still visited.
                    if (line.Length > 0)
                    {
                        text.Append(path).Append(line).Append('\n');
                    }
                });
            }
            // The "== screen" and "== end" lines frame each listing so a reader of the output can
            // tell where it stops.
            return text.Append("== end\n").ToString();
        }
    }
}
