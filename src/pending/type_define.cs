// Declaration of the first-commit class in type_define.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when type_define.cs comes in.
public delegate void query_gacha_play_rep(object _resp);
public delegate void query_ui(ui_panel_base p_ui);
public delegate void query_empty();
public delegate void query_request_panel_inner(mgr_gui.panel_stack_data p_panel_stack_data, bool p_back_to_current);
public delegate void query_unit_init(UnityEngine.GameObject p_root, UnityEngine.GameObject p_obj, int idx, int code);
public delegate void query_parameters(object[] p_parameters);
public delegate void query_async_load(UnityEngine.Object p_obj);
public delegate void query_scene(scene_info _info);
