/*
 * Builds endless parallax backgrounds from each child that has a SpriteRenderer, turning each into
 * a root that shiftRoot clones left and right into a linked chain up to numberOfBuddies links
 * away. When the camera nears either end of a root's chain, the neighbour on that side becomes the
 * new root, missing buddies are cloned and distant ones are queued for removal. Clones and
 * removals collect in adds and removes and are applied by updateListContainer, so listContainer is
 * never changed while being enumerated. Each container then moves opposite the camera in
 * proportion to its parallaxScale.
 */
using UnityEngine;
using System.Collections.Generic;

public class AutoParallaxScrolling : MonoBehaviour
{
    public Camera cam; //The camera
    private Transform camTransform;
    private Vector3 previousCamPosition;//The position of the camera in the previous frame
    public float smoothing = 1f;
    public bool verticalParallaxing = false;
    public bool reverseScale = false;
    public bool horizontalParallaxing = true; //If the background should be scrolling * hozirontally
    public float scaleX = 1f;
    public float scaleY = 1f;
    public int numberOfBuddies = 1;
    private List<ParallaxScrollContainer> listContainer;
    private List<ParallaxScrollContainer> removes;
    private List<ParallaxScrollContainer> adds;
    /// <summary>
    /// World units by which a shift is triggered before the camera's view actually reaches the end
    /// of the chain.
    /// </summary>
    private int offsetX = 5;
    /// <summary>
    /// Set once any parallax step or shift throws; from then on Update stops moving backgrounds.
    /// </summary>
    private bool errors = false;

    void Awake()
    {
        camTransform = cam.transform;
        listContainer = new List<ParallaxScrollContainer>();
        removes = new List<ParallaxScrollContainer>();
        adds = new List<ParallaxScrollContainer>();
    }

    void Start()
    {
        previousCamPosition = camTransform.position;
        // Roots must exist before shiftRoot(0) builds buddies around them; the clones go to adds
        // and join listContainer on the first updateListContainer.
        setUpBackgrounds();
        if (numberOfBuddies > 0)
        {
            foreach (ParallaxScrollContainer container in listContainer)
            {
                shiftRoot(0, container);
            }
        }
    }

    private void updateListContainer()
    {
        if (removes.Count > 0)
        {
            for (int i = 0; i < removes.Count; i++)
            {
                if (removes[i] != null)
                {
                    listContainer.Remove(removes[i]);
                    // Destroys the clone and unlinks its neighbours so getLeftMostChild and
                    // getRightMostChild stop at the surviving containers.
                    Destroy(removes[i].background.gameObject);
                    if (removes[i].rightBuddy != null)
                    {
                        removes[i].rightBuddy.leftBuddy = null;
                    }
                    if (removes[i].leftBuddy != null)
                    {
                        removes[i].leftBuddy.rightBuddy = null;
                    }
                    removes[i] = null;
                }
            }
        }
        foreach (ParallaxScrollContainer container in adds)
        {
            listContainer.Add(container);
        }
        adds.Clear();
        removes.Clear();
    }

    void Update()
    {

        // Applies changes queued since the last frame, such as the initial buddies from Start,
        // before the edge checks.
        updateListContainer();
        if (numberOfBuddies > 0)
        {
            // orthographicSize is half the view's height, so this is half the visible width in
            // world units.
            float screenWidth = cam.orthographicSize * Screen.width / Screen.height;
            foreach (ParallaxScrollContainer container in listContainer)
            {
                // Only roots run the edge check; their buddies move with the chain.
                if (container.depth == 0)
                {
                    // Camera x at which the view's right edge meets the right edge of the
                    // rightmost sprite; with its centre at 40, spriteWidth 20 and half-width 10
                    // this is 40 + 10 - 10 = 40, so a shift right starts at camera x 35.
                    float right_MostCamPosition = getRightMostChild(container).background.position.x + (container.spriteWidth / 2) - screenWidth;
                    float left_MostCamPosition = getLeftMostChild(container).background.position.x - (container.spriteWidth / 2) + screenWidth;
                    if (cam.transform.position.x >= right_MostCamPosition - offsetX)
                    {
                        shiftRoot(1, container);
                    }
                    else if (cam.transform.position.x < left_MostCamPosition + offsetX)
                    {
                        shiftRoot(-1, container);
                    }
                }
            }
            // Applies this frame's clones and removals so new buddies are parallaxed in the same
            // frame.
            updateListContainer();
        }

        if (!errors)
        {
            foreach (ParallaxScrollContainer container in listContainer)
            {
                try
                {                    
                    // Camera movement is negated so backgrounds drift opposite it; a camera move
                    // of +1 in x with parallaxScale 0.5 and scaleX 1 gives -0.5.
                    float parallax = (previousCamPosition.x - camTransform.position.x) * container.parallaxScale * scaleX;
                    float parallaxY = (previousCamPosition.y - camTransform.position.y) * container.parallaxScale * scaleY;
                    float backgroundTargetPosX = container.background.position.x;
                    // Vertical position follows the camera at a fixed offset, with parallaxY added
                    // only when verticalParallaxing is on.
                    float backgroundTargetPosY = cam.transform.position.y - 13;
                    if (horizontalParallaxing)
                        backgroundTargetPosX = container.background.position.x + parallax;
                    if (verticalParallaxing)
                        backgroundTargetPosY += parallaxY;
                    Vector3 backgroundTargetPos = new Vector3(backgroundTargetPosX, backgroundTargetPosY, container.background.position.z);
                    // Moves a fraction smoothing * deltaTime of the way toward the target each
                    // frame instead of snapping.
                    container.background.position = Vector3.Lerp(container.background.position, backgroundTargetPos, smoothing * Time.deltaTime);
                }
                catch
                {
                    print("Problem parallaxing background. Consider increasing the number of buddies!");
                    numberOfBuddies = 0;
                    errors = true;
                }
            }
        }
        previousCamPosition = camTransform.position;
    }

    void setUpBackgrounds()
    {
        foreach (Transform child in transform)
        {
            if (child.gameObject.GetComponent<SpriteRenderer>() != null)
            {
                ParallaxScrollContainer container = new ParallaxScrollContainer();
                container.background = child;
                // Children with more negative z move more; z = -0.5 gives parallaxScale 0.5, and z
                // = 0 gives no movement.
                container.parallaxScale = child.position.z * -1;
                container.sRenderer = child.gameObject.GetComponent<SpriteRenderer>();
                // Width in world units, using the absolute scale so mirrored sprites still give a
                // positive width; buddies are placed one width apart.
                container.spriteWidth = container.sRenderer.sprite.bounds.size.x * Mathf.Abs(child.localScale.x);
                listContainer.Add(container);
            }
        }
    }

    void makeLeftBuddy(ParallaxScrollContainer root)
    {
        ParallaxScrollContainer container = new ParallaxScrollContainer();
        Vector3 backgroundPos = new Vector3(root.background.position.x + (root.spriteWidth) * -1, root.background.position.y, root.background.position.z);
        Transform child = (Transform)Instantiate(root.background, backgroundPos, root.background.rotation);
        child.parent = root.background.parent;
        container.background = child;
        container.parallaxScale = child.position.z * -1;
        container.sRenderer = child.gameObject.GetComponent<SpriteRenderer>();
        if (container.background.localScale.x < 0)
        {
            container.spriteWidth = container.sRenderer.sprite.bounds.size.x * container.background.localScale.x * -1;
        }
        else
        {
            container.spriteWidth = container.sRenderer.sprite.bounds.size.x * container.background.localScale.x;
        }
        root.leftBuddy = container;
        container.rightBuddy = root;
        // With reverseScale each clone is mirrored relative to the sprite it was copied from, so
        // neighbouring copies alternate.
        if (reverseScale)
        {
            container.background.localScale = new Vector3(container.background.localScale.x * -1, container.background.localScale.y, container.background.localScale.z);
        }
        // Queued rather than added directly, since callers may be enumerating listContainer.
        adds.Add(container);
    }

    void makeRightBuddy(ParallaxScrollContainer root)
    {
        ParallaxScrollContainer container = new ParallaxScrollContainer();
        Vector3 backgroundPos = new Vector3(root.background.position.x + (root.spriteWidth) * 1, root.background.position.y, root.background.position.z);
        Transform child = (Transform)Instantiate(root.background, backgroundPos, root.background.rotation);
        child.parent = root.background.parent;
        container.background = child;
        container.parallaxScale = child.position.z * -1;
        container.sRenderer = child.gameObject.GetComponent<SpriteRenderer>();
        if (container.background.localScale.x < 0)
        {
            container.spriteWidth = container.sRenderer.sprite.bounds.size.x * container.background.localScale.x * -1;
        }
        else
        {
            container.spriteWidth = container.sRenderer.sprite.bounds.size.x * container.background.localScale.x;
        }
        root.rightBuddy = container;
        container.leftBuddy = root;
        if (reverseScale)
        {
            container.background.localScale = new Vector3(container.background.localScale.x * -1, container.background.localScale.y, container.background.localScale.z);
        }
        adds.Add(container);
    }

    /// <summary>
    /// Walks left setting each buddy's depth to its link count from the starting root. Buddies past
    /// numberOfBuddies are queued for removal and the walk continues, so every one beyond is queued
    /// too. If the chain ends short of the limit, a buddy is cloned and the same node is revisited
    /// so the clone gets its depth.
    /// </summary>
    void setLeftBuddies(ParallaxScrollContainer root, int iteration)
    {
        if (root.leftBuddy != null)
        {
            root.leftBuddy.depth = iteration + 1;
            if (root.leftBuddy.depth > numberOfBuddies)
            {
                removes.Add(root.leftBuddy);
                setLeftBuddies(root.leftBuddy, iteration + 1);
            }
            else
            {
                setLeftBuddies(root.leftBuddy, iteration + 1);
            }
        }
        else if (root.leftBuddy == null && root.depth < numberOfBuddies)
        {
            makeLeftBuddy(root);
            setLeftBuddies(root, iteration);
        }
    }


    void setRightBuddies(ParallaxScrollContainer root, int iteration)
    {
        if (root.rightBuddy != null)
        {
            root.rightBuddy.depth = iteration + 1;
            if (root.rightBuddy.depth > numberOfBuddies)
            {
                removes.Add(root.rightBuddy);
                setRightBuddies(root.rightBuddy, iteration + 1);
            }
            else
            {
                setRightBuddies(root.rightBuddy, iteration + 1);
            }
        }
        else if (root.rightBuddy == null && root.depth < numberOfBuddies)
        {
            makeRightBuddy(root);
            setRightBuddies(root, iteration);
        }
    }

    /// <summary>
    /// With numberOfBuddies 1 and chain left, root, right, a shift right gives right depth 0 and
    /// clones a buddy beyond it; the old root gets depth 1 and the old left depth 2, queuing it for
    /// removal. Direction 0 only builds around an unchanged root, as in Start.
    /// </summary>
    void shiftRoot(int RightOrLeft, ParallaxScrollContainer root)
    {
        try
        {
            if (RightOrLeft > 0)
            {
                root.rightBuddy.depth = 0;
                setRightBuddies(root.rightBuddy, 0);
                setLeftBuddies(root.rightBuddy, 0);
            }
            else if (RightOrLeft < 0)
            {
                root.leftBuddy.depth = 0;
                setLeftBuddies(root.leftBuddy, 0);
                setRightBuddies(root.leftBuddy, 0);
            }
            else if (RightOrLeft == 0)
            {
                setLeftBuddies(root, 0);
                setRightBuddies(root, 0);
            }
        }
        catch
        {
            print("Buddy reference lost. Consider increasing the number of buddies!");
            errors = true;
            numberOfBuddies = 0;
        }
    }

    /// <summary>
    /// Follows leftBuddy links to the end of the chain; getRightMostChild does the same to the
    /// right.
    /// </summary>
    ParallaxScrollContainer getLeftMostChild(ParallaxScrollContainer root)
    {
        if (root.leftBuddy != null)
            return (getLeftMostChild(root.leftBuddy));
        return root;
    }

    ParallaxScrollContainer getRightMostChild(ParallaxScrollContainer root)
    {
        if (root.rightBuddy != null)
            return (getRightMostChild(root.rightBuddy));
        return root;
    }

    /// <summary>
    /// One background copy and its links; depth counts links from the current root, which has depth
    /// 0.
    /// </summary>
    public class ParallaxScrollContainer
    {
        public Transform background; //The background to be scrolled
        public float parallaxScale; //The proportion of the camera's movement to move the background by
        public ParallaxScrollContainer leftBuddy; //Left spawn Point
        public ParallaxScrollContainer rightBuddy; //Right Spawn Point
        public float spriteWidth; //Width of sprite
        public SpriteRenderer sRenderer; //SpriteRenderer
        public int depth;
    }
}
