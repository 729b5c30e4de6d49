using UnityEngine;



public class Wars_TechTree : Wars_SceneElements {
	
	public GameObject mainPanel;                                //สร้าง instance ของ Object 'mainPanel'
	public Transform usPanel, ijnPanel, ukPanel, kmPanel, snPanel, rmPanel;                        //สร้าง instance ของ Transform 'usPanel', 'ijnPanel', 'ukPanel', 'kmPanel', 'snPanel', 'rmPanel'
	public GUITexture usSelect, ijnSelect, ukSelect, kmSelect, snSelect, rmSelect;
	public float[] rightMax;                                   //สร้าง instance ของ float 'rightMax'
    public Wars_MenuFunction.ITEMSLOT[] usIcons, ijnIcons, ukIcons, kmIcons, snIcons, rmIcons;
	public int page;                                            //สร้าง instance ของ int 'page'





	void Awake () {
		InitializationElements (true);						//เรียก function 'InitializationElements()'

        blackScreen.gameObject.SetActive(true);
	}

	void Update () {
		// Drag only while the tree is open, the left button is held and the pointer has moved
		// since the position stored in lastPos[0]. The page field picks which nation panel moves.
		if (mainPanel.activeSelf && Input.GetMouseButton(0) && lastPos[0] != Input.mousePosition) {				//ถ้า object 'mainPanel' แสดงตัว และ มีการกดหม้สัลย์ซ้าย ด้วย และ มีการกระดกเม้าส์
			Transform panel = null;                             //สร้างตัวแปร Transform 'panel'
			
			if (page == 0) {                                    //ถ้ามี int 'page' = 0
				panel = usPanel;                                //ให้ Transform 'panel' = Transform 'usPanel'
			}
			else if (page == 1) {                               //แต่ ถ้า int 'page' = 1
				panel = ijnPanel;                               //ให้ Transform 'panel' = Transform 'ijnPanel'
			}
			else if (page == 2) {                               //แต่ ถ้า int 'page' = 2
				panel = ukPanel;                                //ให้ Transform 'panel' = Transform 'ukPanel'
			}
			else if (page == 3) {                               //แต่ ถ้า int 'page' = 3
				panel = kmPanel;                                //ให้ Transform 'panel' = Transform 'kmPanel'
			}
			else if (page == 4) {                               //แต่ ถ้า int 'page' = 4
				panel = snPanel;                                //ให้ Transform 'panel' = Transform 'snPanel'
			}
			else if (page == 5) {                               //แต่ ถ้า int 'page' = 5
				panel = rmPanel;                                //ให้ Transform 'panel' = Transform 'rmPanel'
			}

			// Horizontal pointer movement is scaled by 0.1 and by frame time. For example, a 50
			// pixel move in a 0.02 s frame shifts the panel by 50 * 0.1 * 0.02 = 0.1 local units.
			// Vertical movement is ignored.
			panel.localPosition = new Vector3(panel.localPosition.x + (Input.mousePosition.x - lastPos[0].x) * 0.1f * Time.deltaTime, panel.localPosition.y, panel.localPosition.z);        //เลื่อน Transform 'panel' ตามการกระดกเม้าส์ โดยคิดค่าใน function 'Time.deltaTime'

			// The panel's x is kept between rightMax[page] and 0. So each rightMax entry is
			// expected to be zero or negative, with one entry for each of the six pages.
			if (panel.localPosition.x > 0) {                  //ถ้า tuple 'localPosition' ของ Transform 'panel' ใน ค่าตำเหน่ง x ให้เกิน 0
				panel.localPosition = new Vector3(0, panel.localPosition.y, panel.localPosition.z);                //ให้ tuple 'localPosition' ของ Transform 'panel' ใน ค่าตำเหน่ง x = 0 และ ค่าตำเหน่ง y, z ๆ ยังเดิม
			}
			else if (panel.localPosition.x < rightMax[page]) {                 //แต่ ถ้า tuple 'localPosition' ของ Transform 'panel' ใน ค่าตำเหน่ง x น้อยกว่า rightMax[page]
				panel.localPosition = new Vector3(rightMax[page], panel.localPosition.y, panel.localPosition.z);               //ให้ tuple 'localPosition' ของ Transform 'panel' ใน ค่าตำเหน่ง x = rightMax[page] และ ค่าตำเหน่ง y, z ๆ ยังเดิม
			}
		}
		
		// The hover check runs every frame, even when no drag happens, so that the press and
		// release checks below act on the current pointer position.
		MousePositionCheck (0, Input.mousePosition);				//เรียก function 'MousePositionCheck()' เพื่อตรวจสอบดูว่าเม้าส์เข้ามาอยู่ใน GUI

		// A press and a release in the same frame only run the press check, because of the else.
		if (Input.GetMouseButtonDown(0)) {					//ถ้าเม้าส์อยู่ใน GUI แล้ว มีการกดคลิ๊ก ให้
			MouseDownCheck (0);										//เรียก function 'MouseDownCheck()'
		}
		else if (Input.GetMouseButtonUp(0)) {					//แต่ ถ้า มีการปล่อยหม้สัลย์ซ้าย
			MouseUpAsButtonCheck(0);								//เรียก function 'MouseUpAsButtonCheck()' เพื่อตรวจสอบว่าเม้าส์กดปุ่มอยู่ใน position(x, y) ไหน เพื่อดำเนินการ
		}
	}

	/// <summary>
	/// Handles a released click on a GUI element. Type 3 marks a select button. Buttons 0 to 9
	/// switch nations, and button 10 closes the screen.
	/// </summary>
	public override void MouseButtonUpAsButton(int mouseID, int type, int button) {                         //ถ้า function 'MouseButtonUpAsButton()' ถูกเรียกใช้
		if (mouseID == 0) {													//ถ้ามีปุ่มเม้าส์คลิ๊ก GUI โดย UI ID ตรงกันนี้
			if (type == 3) {												//ถ้าเป็นการคลิ๊ก Select Button
				if (0 <= button && button <= 9) {							//และ ถ้าเป็น Select Button ของ Tech ถูก เม้าส์ถูก
					// Clicking the nation already shown does nothing, so its icons are not
					// reloaded and its scroll position is kept.
					if (page != button) {								//ถ้า 'button' ไม่ตรงกับ int 'page'
						LoadTechTree(button);								//เรียก function 'LoadTechTree()'	โดยใส่ค่าใน int 'button' เพื่อเปลี่ยน panel
					}
				}
				else if (button == 10 && mainPanel.activeSelf) {			//ถ้าเป็น Close Tech Scene Button และ object 'mainPanel' แสดงตัว
					UnloadTechTree(page);									//เรียก function 'UnloadTechTree()' เพื่อทำการปรับ 'array icons' ให้เป็น false Type
					mainPanel.SetActive(false);								//ปิดตัว object 'mainPanel'
					gameObject.SetActive(false);							//ปิดตัว object นี้
				}
			}
		}
	}



	/// <summary>
	/// Opens the tree if needed and shows one nation. Its panel is turned on, the other five are
	/// turned off, its button is highlighted, its icons are loaded and its scroll is reset.
	/// </summary>
	public void LoadTechTree(int page) {												//สร้าง function 'LoadTechTree()' เพื่อ แสดงหน้าจอข้อมูล แต่ละ Nation
		// On the first open, blackScreen is moved to the panel's depth minus 0.5 and turned on
		// before the panel appears.
		if (!mainPanel.activeSelf) {													//ถ้า object 'mainPanel' ยังไม่ได้แสดงตัว
			blackScreen.transform.position = new Vector3(blackScreen.transform.position.x, blackScreen.transform.position.y, mainPanel.transform.position.z - 0.5f);		//ขยับ object 'blackScreen' ขึ้นหน้า GUI ทั้งหมด 0.5f
			blackScreen.gameObject.SetActive(true);											//เปิดตัว object 'blackScreen'
			mainPanel.SetActive(true);														//เปิดตัว object 'mainPanel'
		}
		else {																			//แต่ ถ้า ไม่ใช่
			UnloadTechTree(page);														//เรียก function 'UnloadTechTree()' เพื่อทำการปรับ 'array icons' ให้เป็น false Type
		}
		// The icons of the page shown so far are unloaded before page is overwritten. After the
		// next line, the old index is no longer known.
		UnloadTechTree(this.page);													//เรียก function 'UnloadTechTree()' เพื่อทำการปรับ 'array icons' ให้เป็น false Type
		this.page = page;																//ให้ int 'this.page' = int 'page'
		
		Transform panel = null;															//สร้าง Transform 'panel'
		
		if (page == 0) {																//ถ้า มี int 'page' = 0
			usPanel.gameObject.SetActive(true);											//เปิดตัว 'usPanel'
			ijnPanel.gameObject.SetActive(false);										//ปิดตัว 'ijnPanel'
			ukPanel.gameObject.SetActive(false);										//ปิดตัว 'ukPanel'
			kmPanel.gameObject.SetActive(false);										//ปิดตัว 'kmPanel'
			snPanel.gameObject.SetActive(false);										//ปิดตัว 'snPanel'
			rmPanel.gameObject.SetActive(false);										//ปิดตัว 'rmPanel'
			
			// The chosen nation's button gets the lighter grey (0.5). Every other button gets the
			// same darker grey, so exactly one button stands out.
			usSelect.color = new Color(0.5f, 0.5f, 0.5f);									//สีของ object 'usSelect' = สีขาวโทนเดียว
			ijnSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ijnSelect' = สีดำโทนเดียว
			ukSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ukSelect' = สีดำโทนเดียว
			kmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'kmSelect' = สีดำโทนเดียว
			snSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'snSelect' = สีดำโทนเดียว
			rmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'rmSelect' = สีดำโทนเดียว
			
			// Icons are loaded through the Wars_MenuFunction component on the object tagged
			// SceneStatus. That object is looked up on every call, so it must exist in the scene
			// whenever the tree is opened.
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(usIcons, true);
			panel = usPanel;
		}
		else if (page == 1) {															//แต่ ถ้า มี int 'page' = 1
			usPanel.gameObject.SetActive(false);										//ปิดตัว 'usPanel'
			ijnPanel.gameObject.SetActive(true);										//เปิดตัว 'ijnPanel'
			ukPanel.gameObject.SetActive(false);										//ปิดตัว 'ukPanel'
			kmPanel.gameObject.SetActive(false);										//ปิดตัว 'kmPanel'
			snPanel.gameObject.SetActive(false);										//ปิดตัว 'snPanel'
			rmPanel.gameObject.SetActive(false);										//ปิดตัว 'rmPanel'
			
			usSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'usSelect' = สีดำโทนเดียว
			ijnSelect.color = new Color(0.5f, 0.5f, 0.5f);									//สีของ object 'ijnSelect' = สีขาวโทนเดียว
			ukSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ukSelect' = สีดำโทนเดียว
			kmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'kmSelect' = สีดำโทนเดียว
			snSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'snSelect' = สีดำโทนเดียว
			rmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'rmSelect' = สีดำโทนเดียว
			
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(ijnIcons, true);
			panel = ijnPanel;
		}
		else if (page == 2) {															//แต่ ถ้า มี int 'page' = 2
			usPanel.gameObject.SetActive(false);										//ปิดตัว 'usPanel'
			ijnPanel.gameObject.SetActive(false);										//ปิดตัว 'ijnPanel'
			ukPanel.gameObject.SetActive(true);											//เปิดตัว 'ukPanel'
			kmPanel.gameObject.SetActive(false);										//ปิดตัว 'kmPanel'
			snPanel.gameObject.SetActive(false);										//ปิดตัว 'snPanel'
			rmPanel.gameObject.SetActive(false);										//ปิดตัว 'rmPanel'
			
			usSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'usSelect' = สีดำโทนเดียว
			ijnSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ijnSelect' = สีดำโทนเดียว
			kmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'kmSelect' = สีดำโทนเดียว
			ukSelect.color = new Color(0.5f, 0.5f, 0.5f);									//สีของ object 'ukSelect' = สีขาวโทนเดียว
			snSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'snSelect' = สีดำโทนเดียว
			rmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'rmSelect' = สีดำโทนเดียว
			
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(ukIcons, true);
			panel = ukPanel;
		}
		else if (page == 3) {															//แต่ ถ้า มี int 'page' = 3
			usPanel.gameObject.SetActive(false);										//ปิดตัว 'usPanel'
			ijnPanel.gameObject.SetActive(false);										//ปิดตัว 'ijnPanel'
			ukPanel.gameObject.SetActive(false);										//ปิดตัว 'ukPanel'
			kmPanel.gameObject.SetActive(true);											//เปิดตัว 'kmPanel'
			snPanel.gameObject.SetActive(false);										//ปิดตัว 'snPanel'
			rmPanel.gameObject.SetActive(false);										//ปิดตัว 'rmPanel'
			
			usSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'usSelect' = สีดำโทนเดียว
			ijnSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ijnSelect' = สีดำโทนเดียว
			ukSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ukSelect' = สีดำโทนเดียว
			kmSelect.color = new Color(0.5f, 0.5f, 0.5f);									//สีของ object 'kmSelect' = สีขาวโทนเดียว
			snSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'snSelect' = สีดำโทนเดียว
			rmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'rmSelect' = สีดำโทนเดียว
			
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(kmIcons, true);
			panel = kmPanel;
		}
		else if (page == 4) {															//แต่ ถ้า มี int 'page' = 4
			usPanel.gameObject.SetActive(false);										//ปิดตัว 'usPanel'
			ijnPanel.gameObject.SetActive(false);										//ปิดตัว 'ijnPanel'
			ukPanel.gameObject.SetActive(false);										//ปิดตัว 'ukPanel'
			kmPanel.gameObject.SetActive(false);										//ปิดตัว 'kmPanel'
			snPanel.gameObject.SetActive(true);											//เปิดตัว 'snPanel'
			rmPanel.gameObject.SetActive(false);										//ปิดตัว 'rmPanel'
			
			usSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'usSelect' = สีดำโทนเดียว
			ijnSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ijnSelect' = สีดำโทนเดียว
			ukSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ukSelect' = สีดำโทนเดียว
			kmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'kmSelect' = สีดำโทนเดียว
			snSelect.color = new Color(0.5f, 0.5f, 0.5f);									//สีของ object 'snSelect' = สีขาวโทนเดียว
			rmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'rmSelect' = สีดำโทนเดียว
			
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(snIcons, true);
			panel = snPanel;
		}
		else if (page == 5) {															//แต่ ถ้า มี int 'page' = 5
			usPanel.gameObject.SetActive(false);										//ปิดตัว 'usPanel'
			ijnPanel.gameObject.SetActive(false);										//ปิดตัว 'ijnPanel'
			ukPanel.gameObject.SetActive(false);										//ปิดตัว 'ukPanel'
			kmPanel.gameObject.SetActive(false);										//ปิดตัว 'kmPanel'
			snPanel.gameObject.SetActive(false);										//ปิดตัว 'snPanel'
			rmPanel.gameObject.SetActive(true);											//เปิดตัว 'rmPanel'
			
			usSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'usSelect' = สีดำโทนเดียว
			ijnSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ijnSelect' = สีดำโทนเดียว
			ukSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'ukSelect' = สีดำโทนเดียว
			kmSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'kmSelect' = สีดำโทนเดียว
			snSelect.color = new Color(0.196078431f, 0.196078431f, 0.196078431f);			//สีของ object 'snSelect' = สีดำโทนเดียว
			rmSelect.color = new Color(0.5f, 0.5f, 0.5f);									//สีของ object 'rmSelect' = สีขาวโทนเดียว
			
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(rmIcons, true);
			panel = rmPanel;
		}

		// A newly shown panel always starts at x = 0, the right end of its allowed drag range.
		panel.localPosition = new Vector3(0, panel.localPosition.y, panel.localPosition.z);				//ให้ vector 'localPosition' ของ 'panel' = vector 'Vector3(0, panel.localPosition.y, panel.localPosition.z)'
	}

	/// <summary>
	/// Passes false to LoadTechTreeIcons for the icon set of the given page. Page values outside 0
	/// to 5 do nothing here.
	/// </summary>
	void UnloadTechTree(int page) {													//สร้าง function 'UnloadTechTree()' เพื่อ ปรับ 'array icons' ให้เป็น false Type
		if (page == 0) {																//ถ้า มี int 'page' = 0
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(usIcons, false);
		}
		else if (page == 1) {															//แต่ ถ้า มี int 'page' = 1
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(ijnIcons, false);
		}
		else if (page == 2) {															//แต่ ถ้า มี int 'page' = 2
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(ukIcons, false);
		}
		else if (page == 3) {															//แต่ ถ้า มี int 'page' = 3
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(kmIcons, false);
		}
		else if (page == 4) {															//แต่ ถ้า มี int 'page' = 4
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(snIcons, false);
		}
		else if (page == 5) {															//แต่ ถ้า มี int 'page' = 5
			GameObject.FindWithTag("SceneStatus").GetComponent<Wars_MenuFunction>().LoadTechTreeIcons(rmIcons, false);
		}
	}
}
